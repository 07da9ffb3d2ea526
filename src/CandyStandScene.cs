/*
 * Plays the stand step with the candy row carried over from the colouring scene. The row is
 * parented to the stand, laid out, and stepped past the machine one candy at a time. Each arrival
 * in BtnEnable counts a candy and, until the count passes 8, enables the single button. Each press
 * in Btn swaps the next dcandyN for its rcandyN and moves the row on, which calls BtnEnable again.
 */
using UnityEngine;

public class CandyStandScene : MonoBehaviour 
{
	/// <summary>
	/// Press count from 1 to 8; it picks which dcandyN and rcandyN pair is swapped, so pairs go in
	/// order.
	/// </summary>
	private int btnPress;
	/// <summary>
	/// Set to 3 in candiesMove and reused by every press, matching the 3-unit spacing of candy1 to
	/// candy8 set in Start.
	/// </summary>
	private int moveCandies;
	/// <summary>
	/// Arrivals counted in BtnEnable: 1 after candiesMove and 9 after the eighth press, which ends
	/// the round.
	/// </summary>
	private int noCandies;
	void Start()
    {
		GameObject.Find ("btn").GetComponent<tk2dButton>().enabled = false;
		btnPress = 0;
		moveCandies = 0;
		noCandies = 0;
		// candies must already exist here, kept from the previous scene. Start reparents it under
		// stand and places it in stand's local space.
		GameObject.Find ("candies").transform.parent = GameObject.Find ("stand").transform;
		GameObject.Find ("candies").transform.localPosition = new Vector2(-6,0.58f);
		// Candies sit 3 units apart, from x 3 down to -18.
		GameObject.Find ("candy1").transform.localPosition = new Vector2(3,-0.04f);
		GameObject.Find ("candy2").transform.localPosition = new Vector2(0,-0.04f);
		GameObject.Find ("candy3").transform.localPosition = new Vector2(-3,-0.04f);
		GameObject.Find ("candy4").transform.localPosition = new Vector2(-6,-0.04f);
		GameObject.Find ("candy5").transform.localPosition = new Vector2(-9,-0.04f);
		GameObject.Find ("candy6").transform.localPosition = new Vector2(-12,-0.04f);
		GameObject.Find ("candy7").transform.localPosition = new Vector2(-15,-0.04f);
		GameObject.Find ("candy8").transform.localPosition = new Vector2(-18,-0.04f);
		
		// The machine slides in after 0.3 s, and the row starts moving only once it has arrived.
		iTween.MoveTo (GameObject.Find ("machine"),iTween.Hash ("x",0.16,"y",.0, "islocal",true, "delay", 0.3f,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "candiesMove", "oncompletetarget", gameObject));
    }
	void candiesMove()
	{
		moveCandies += 3;
		iTween.MoveTo (GameObject.Find ("candies"),iTween.Hash ("x",GameObject.Find ("candies").transform.localPosition.x+moveCandies,"y",0.58, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "BtnEnable", "oncompletetarget", gameObject));
	}
	void BtnEnable()
	{

		noCandies += 1;
		GameObject.Find ("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("task").GetComponent<AudioSource>().Play();
		// For example, noCandies reaches 9 after the eighth press, so the next button slides in
		// and the final effects play; before that, the button is re-armed.
		if(noCandies > 8)
		{
			Debug.Log ("end");
			iTween.MoveTo (GameObject.Find ("next"),iTween.Hash ("x",3.85,"y",-1.06, "islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
			GameObject.Find ("finaltask").GetComponent<ParticleSystem>().Play();
			GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		}
		else
		{
			GameObject.Find ("btn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find ("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			// The button shows the off sprite while waiting and the on sprite after a press.
			GameObject.Find ("btn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("btn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("off"));
		}
	}
	void Btn()
	{
		btnPress +=1;
		// The button is disabled at once, so a second press cannot advance btnPress before the row
		// arrives.
		GameObject.Find ("btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
		
		// N is the press count; the names match the dcandyN and rcandyN objects the colouring
		// scene gave sprites to.
		GameObject.Find ("dcandy"+btnPress).GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
		GameObject.Find ("btn").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("btn").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("on"));
		GameObject.Find ("rcandy"+btnPress).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo (GameObject.Find ("candies"),iTween.Hash ("x",GameObject.Find ("candies").transform.localPosition.x+moveCandies,"y",0.58, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "BtnEnable", "oncompletetarget", gameObject));
	}
	void next()
	{
		// The row was kept across the load by DontDestroyOnLoad, so destroying it here stops it
		// following into level 7.
		Destroy(GameObject.Find("candies"));
		AdManager.showInterstitialAd();
		Application.LoadLevel(7);
	}
	void Update () 
	{	}
}
