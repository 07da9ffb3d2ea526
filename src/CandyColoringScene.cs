/*
 * Drives an eight-step colouring round. Eight buttons pop in, a row of candies slides in, and each
 * press paints the next candy slot in the pressed button's colour before the row steps on. Control
 * passes through iTween oncomplete callbacks and one coroutine: Start, candiesIn, selColor, then
 * candyBtn, coloring, removeBtn and back to selColor for each press, with shwnext once candyCount
 * passes 8. candyColoring counts presses and picks the slot, btnPress carries the pressed number
 * into the later callbacks, and unusedBtns holds the buttons still on offer. The chosen colours go
 * into GameManager.Instance.candyColor1 to 8, and next carries the row into level 6.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CandyColoringScene : MonoBehaviour 
{
	
	/// <summary>
	/// Number of presses so far, 1 to 8 after each candyBtn. It is the slot index N in dcandyN and
	/// rcandyN, so slots fill in order whichever colour is picked.
	/// </summary>
	private int candyColoring;
	/// <summary>
	/// Set to 1 before each move in coloring, so the row shifts 1 unit per coloured candy.
	/// </summary>
	private float moveCandies;
	/// <summary>
	/// Raised in each selColor: 1 after the intro, up to 9 after the eighth colouring, which ends
	/// the round.
	/// </summary>
	private int candyCount;
	/// <summary>
	/// coloring and removeBtn read this after candyBtn returns. It stays fixed in between because
	/// every button is disabled until selColor re-enables the unused ones.
	/// </summary>
	private int btnPress;
	/// <summary>
	/// Names candybtn1 to candybtn8 not yet used. A button leaves this list in removeBtn and is
	/// never enabled again.
	/// </summary>
	private ArrayList unusedBtns = new ArrayList();
	
	void Start()
    {
		
		candyColoring = 0;
		moveCandies = 0;
		candyCount = 0;
		btnPress = 0;
		// All eight colour fields are reset to 0 on each scene start; candyBtn later sets field N
		// to N when button N is used.
		GameManager.Instance.candyColor1 = 0;
		GameManager.Instance.candyColor2 = 0;
		GameManager.Instance.candyColor3 = 0;
		GameManager.Instance.candyColor4 = 0;
		GameManager.Instance.candyColor5 = 0;
		GameManager.Instance.candyColor6 = 0;
		GameManager.Instance.candyColor7 = 0;
		GameManager.Instance.candyColor8 = 0;
		
		for(int i = 1; i < 9; i++)
		{
			// Buttons start disabled so presses during the pop-in are ignored. selColor is the
			// only place that enables them.
			GameObject.Find ("candybtn"+i).GetComponent<tk2dButton>().enabled = false;
			unusedBtns.Add ("candybtn"+i);
		}
		// Delays grow by 0.2 s from 0.1 to 1.5, so the buttons pop in one after another. Only the
		// last one's completion continues to candiesIn, at about 2.2 s.
		iTween.ScaleTo (GameObject.Find ("candybtn1"),iTween.Hash ("x",1,"y",1, "islocal",true, "delay", 0.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("candybtn2"),iTween.Hash ("x",1,"y",1, "islocal",true, "delay", 0.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("candybtn3"),iTween.Hash ("x",1,"y",1, "islocal",true, "delay", 0.5f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("candybtn4"),iTween.Hash ("x",1,"y",1, "islocal",true, "delay", 0.7f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("candybtn5"),iTween.Hash ("x",1,"y",1, "islocal",true, "delay", 0.9f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("candybtn6"),iTween.Hash ("x",1,"y",1, "islocal",true, "delay", 1.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("candybtn7"),iTween.Hash ("x",1,"y",1, "islocal",true, "delay", 1.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("candybtn8"),iTween.Hash ("x",1,"y",1, "islocal",true, "delay", 1.5f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","candiesIn", "oncompletetarget", gameObject));
    }
	void candiesIn()
	{
		// The target x of -3 is absolute, unlike the relative steps later. After eight 1-unit
		// steps the row reaches x 5 before the final move to 10.
		iTween.MoveTo (GameObject.Find ("candies"),iTween.Hash ("x",-3,"y",0.58, "islocal",true,"time",2f,"easetype",iTween.EaseType.linear, "oncomplete", "selColor", "oncompletetarget", gameObject));
	}
	void selColor()
	{
		candyCount += 1;
		// Trace: the intro gives 1 and each of the eight colourings adds one, so the ninth call
		// ends the round.
		if(candyCount > 8)
		{
			Debug.Log ("end");
			iTween.MoveTo (GameObject.Find ("candies"),iTween.Hash ("x",10,"y",0.58, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "shwnext", "oncompletetarget", gameObject));
		}
		else
		{
			foreach(string value in unusedBtns)
			{
				// Only buttons still in unusedBtns become pressable and get the pulsing effect;
				// used ones stay disabled and dimmed.
				GameObject.Find (value).AddComponent<ScaleBtnEffect>();
				GameObject.Find (value).GetComponent<tk2dButton>().enabled = true;
			}
		}
	}
	void candyBtn(int num)
	{
		// This is an ordinal, not a colour. If button 5 is the third press, candyColoring is 3,
		// dcandy3 takes sprite candy5 and rcandy3 takes candy51.
		candyColoring += 1;
		btnPress = num;
		// All eight buttons, used or not, are frozen: the pulse component is removed, the button
		// disabled, scale and rotation reset and tweens stopped. So no second press can land while
		// this candy is being coloured.
		for(int i = 1; i <= 8; i++)
		{
			Destroy (GameObject.Find ("candybtn"+i).GetComponent <ScaleBtnEffect>());
			GameObject.Find ("candybtn"+i).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("candybtn"+i).transform.localScale = new Vector3(1,1,1);
			GameObject.Find ("candybtn"+i).transform.localRotation = Quaternion.Euler(0,0,0);
			iTween.Stop(GameObject.Find ("candybtn"+i));
		}
		// The eight branches differ only in which candyColorN field they set to num. Each one dims
		// its button to half alpha, gives the slot's dcandy the base sprite and its rcandy the
		// sprite with suffix 1, and starts particle system colorN.
		if(num == 1)
		{
			GameManager.Instance.candyColor1 = num;
			GameObject.Find ("candybtn"+GameManager.Instance.candyColor1).GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
			GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor1));
			GameObject.Find ("rcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor1+"1"));
			GameObject.Find ("color"+GameManager.Instance.candyColor1).GetComponent<ParticleSystem>().Play ();
		} 
		if(num == 2)
		{
			GameManager.Instance.candyColor2 = num;
			GameObject.Find ("candybtn"+GameManager.Instance.candyColor2).GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
			GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor2));
			GameObject.Find ("rcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor2+"1"));
			GameObject.Find ("color"+GameManager.Instance.candyColor2).GetComponent<ParticleSystem>().Play ();
		}
		if(num == 3)
		{
			GameManager.Instance.candyColor3 = num;
			GameObject.Find ("candybtn"+GameManager.Instance.candyColor3).GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
			GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor3));
			GameObject.Find ("rcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor3+"1"));
			GameObject.Find ("color"+GameManager.Instance.candyColor3).GetComponent<ParticleSystem>().Play ();
		}
		if(num == 4)
		{
			GameManager.Instance.candyColor4 = num;
			GameObject.Find ("candybtn"+GameManager.Instance.candyColor4).GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
			GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor4));
			GameObject.Find ("rcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor4+"1"));
			GameObject.Find ("color"+GameManager.Instance.candyColor4).GetComponent<ParticleSystem>().Play ();
		}
		if(num == 5)
		{
			GameManager.Instance.candyColor5 = num;
			GameObject.Find ("candybtn"+GameManager.Instance.candyColor5).GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
			GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor5));
			GameObject.Find ("rcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor5+"1"));
			GameObject.Find ("color"+GameManager.Instance.candyColor5).GetComponent<ParticleSystem>().Play ();
		}
		if(num == 6)
		{
			GameManager.Instance.candyColor6 = num;
			GameObject.Find ("candybtn"+GameManager.Instance.candyColor6).GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
			GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor6));
			GameObject.Find ("rcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor6+"1"));
			GameObject.Find ("color"+GameManager.Instance.candyColor6).GetComponent<ParticleSystem>().Play ();
		}
		if(num == 7)
		{
			GameManager.Instance.candyColor7 = num;
			GameObject.Find ("candybtn"+GameManager.Instance.candyColor7).GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
			GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor7));
			GameObject.Find ("rcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor7+"1"));
			GameObject.Find ("color"+GameManager.Instance.candyColor7).GetComponent<ParticleSystem>().Play ();
		}
		if(num == 8)
		{
			GameManager.Instance.candyColor8 = num;
			GameObject.Find ("candybtn"+GameManager.Instance.candyColor8).GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
			GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor8));
			GameObject.Find ("rcandy"+candyColoring).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rcandy"+candyColoring).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("candy"+GameManager.Instance.candyColor8+"1"));
			GameObject.Find ("color"+GameManager.Instance.candyColor8).GetComponent<ParticleSystem>().Play ();
		}
		// The fade runs as a coroutine, so this handler returns at once; the row moves on only
		// after the fade.
		StartCoroutine (coloring());
	}
	IEnumerator coloring()
	{
		
		yield return new WaitForSeconds(0.7f);
		
		// Each pass raises dcandyN's alpha by 0.05 every 0.1 s until it reaches 1. Starting from 0
		// that is about 20 steps, roughly 2 s after the 0.7 s wait. The colour is forced to white,
		// so only alpha changes.
		while(GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().color.a < 1)
		{
			GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("dcandy"+candyColoring).GetComponent<tk2dSprite>().color.a+0.05f);
			yield return new WaitForSeconds(0.1f);
		}
		// This is reset to 1 each time rather than accumulated, so each step is exactly 1 unit.
		moveCandies = 1;
		// btnPress still holds this press's number, so the matching colorN particles stop.
		GameObject.Find ("color"+btnPress).GetComponent<ParticleSystem>().Stop();
		// After a 1.3 s delay and a 1 s move, removeBtn continues the chain.
		iTween.MoveTo (GameObject.Find ("candies"),iTween.Hash ("x",GameObject.Find ("candies").transform.localPosition.x+moveCandies,"y",0.58, "islocal",true,"delay", 1.3f,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "removeBtn", "oncompletetarget", this.gameObject));
		
		GameObject.Find ("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("task").GetComponent<AudioSource>().Play();
	}
	void removeBtn()
	{
		string btnName = "candybtn"+btnPress;
		// Removing the name drops this button from later selColor rounds; ArrayList.Remove on a
		// name already gone does nothing.
		unusedBtns.Remove(btnName);
		GameObject.Find (btnName).GetComponent<tk2dButton>().enabled = false;
		// Loops back to selColor, which counts this candy and re-enables the buttons that are
		// left.
		selColor();
	}
	void shwnext()
	{
		// The oncomplete is empty, so nothing follows this slide automatically.
		iTween.MoveTo (GameObject.Find ("next"),iTween.Hash ("x",3.85,"y",-1.06, "islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		
		GameObject.Find ("finaltask").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
	}
	void nextUp()
	{
		// Detaching makes candies a root object, which DontDestroyOnLoad needs in order to keep
		// it.
		GameObject.Find ("candies").transform.parent = null;
	}
	void next()
	{

		// The candy row is detached and kept across the load so the stand scene can reuse it; that
		// scene destroys it when leaving.
		nextUp();
		// Passing the transform keeps its whole GameObject across the load, children included.
		DontDestroyOnLoad(GameObject.Find("candies").transform);
		// Build index 6 is hard-coded.
		Application.LoadLevel(6);
	}
	void Update () 
	{	
		
	}
}
