/*
 * Runs an eight-candy boxing round as a chain of iTween completion callbacks. The box scales in, a
 * candy row slides over, and every candy still listed in unboxedCandies becomes draggable and
 * starts a squash loop. When a candy is handed to inside, it spins and drops into the box, one of
 * two rows slides on, its name is struck from the list, and showBox runs again with a higher
 * count. The shared counter candies decides which row moves, and once it passes 8 the cover closes
 * and shownext runs. Callbacks are looked up by method name through oncompletetarget, so renaming
 * one of these methods breaks the chain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CandyBoxScene : MonoBehaviour 
{
	/// <summary>
	/// Step for the candies1 row. showCandies raises it from 0 to 3 and even rounds set it to 3, so
	/// each shift of that row is 3 units.
	/// </summary>
	private int moveCandies;
	/// <summary>
	/// Step for the candies2 row. Round 1 raises it from 0 to 3 and later odd rounds set it to 3,
	/// so each shift is also 3 units.
	/// </summary>
	private int moveCandies2;
	/// <summary>
	/// Round counter raised by each showBox call: 1 after the intro, then 2 to 8 after each boxed
	/// candy, and 9 ends the round.
	/// </summary>
	private int candies;
	/// <summary>
	/// Names candy1 to candy8 of the candies not yet boxed; only these get dragging turned back on
	/// in showBox.
	/// </summary>
	private ArrayList unboxedCandies = new ArrayList();
	/// <summary>
	/// The candy last given to inside, which removeCandies takes off the list.
	/// </summary>
	private GameObject boxedCandy;
	void Start()
    {
		
		moveCandies = 0;
		candies = 0;
		moveCandies2 = 0;
		GameManager.Instance.candySort = 0;
		
		// i runs from 1 to 8, giving candy1 to candy8. These must match the scene object names
		// that GameObject.Find looks up in showBox.
		for(int i = 1; i<9; i++)
		{
			unboxedCandies.Add ("candy"+i);
		}
		
		// The box grows to full local scale with a bounce over 1 s, and only then does showCandies
		// start, so nothing is draggable before the box is in place.
		iTween.ScaleTo (GameObject.Find ("box"),iTween.Hash ("x",1,"y",1, "islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete", "showCandies", "oncompletetarget", gameObject));
    }
	void showCandies()
	{
		moveCandies += 3;
		// The target x is read from the row's current position, so the shift is relative: with
		// moveCandies at 3, the row ends 3 units right of where it stood.
		iTween.MoveTo (GameObject.Find ("candies1"),iTween.Hash ("x",GameObject.Find ("candies1").transform.localPosition.x+moveCandies,"y",0.58, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "showBox", "oncompletetarget", gameObject));
	}
	void showBox()
	{
		candies += 1;
		
		// Trace: the intro call makes candies 1 and each boxed candy adds one, so the ninth call,
		// after all eight are boxed, lands here.
		if(candies > 8)
		{
			Debug.Log("end");
			// The cover slides over the box, and shownext runs only once the cover has landed.
			iTween.MoveTo (GameObject.Find ("cover"),iTween.Hash ("x",1.38,"y",-1.43, "islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete", "shownext", "oncompletetarget", gameObject));
		}
		else
		{
			foreach(string value in unboxedCandies)
			{
				// Each remaining candy gets s7_drag, has its scale reset to 1, and starts a
				// pingpong squash between 1.05 and 0.95. A candy that removeCandies has taken off
				// the list is skipped from then on.
				GameObject.Find(value).AddComponent<s7_drag>();
				GameObject.Find(value).transform.localScale = new Vector3(1,1,1);
				iTween.Resume (GameObject.Find(value));
				iTween.ScaleTo (GameObject.Find(value),iTween.Hash ("x",1.05, "y",0.95, "islocal",true, "time", 0.7f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			}
		}
	}
	public void inside(GameObject candy)
	{
		boxedCandy = candy;
		
		// z 1080 is three full turns. It is timed at 0.8 s to match the drop below, so both finish
		// together.
		iTween.RotateTo(boxedCandy,iTween.Hash("z",1080, "islocal",true, "time",0.8f,"easetype", iTween.EaseType.easeOutBack));
		
		// The landing x is random between -0.45 and 0.41 in local space, so boxed candies do not
		// stack on one spot. This move's completion, not the spin's, continues the chain.
		iTween.MoveTo(boxedCandy, iTween.Hash("x",Random.Range(-0.45f, 0.41f), "y", 0.26, "islocal", true,"time",0.8f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","showCandies2", "oncompletetarget", gameObject));
	}
	void showCandies2()
	{
		GameObject.Find ("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("task").GetComponent<AudioSource>().Play();
		// Odd counts shift candies2 and even counts shift candies1, so the rows take turns; for
		// example, with candies at 3, candies2 moves 3 units right. Each branch ends in
		// removeCandies.
		if(candies == 1)
		{
			// This branch uses += while the others assign 3; starting from 0, both give 3.
			moveCandies2 += 3;
			iTween.MoveTo (GameObject.Find ("candies2"),iTween.Hash ("x",GameObject.Find ("candies2").transform.localPosition.x+moveCandies2,"y",-1.65, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "removeCandies", "oncompletetarget", gameObject));
		}
		if(candies == 2)
		{
			moveCandies = 3;
			iTween.MoveTo (GameObject.Find ("candies1"),iTween.Hash ("x",GameObject.Find ("candies1").transform.localPosition.x+moveCandies,"y",0.58, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "removeCandies", "oncompletetarget", gameObject));
		}
		if(candies == 3)
		{
			moveCandies2 = 3;
			iTween.MoveTo (GameObject.Find ("candies2"),iTween.Hash ("x",GameObject.Find ("candies2").transform.localPosition.x+moveCandies2,"y",-1.65, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "removeCandies", "oncompletetarget", gameObject));
		}
		if(candies == 4)
		{
			moveCandies = 3;
			iTween.MoveTo (GameObject.Find ("candies1"),iTween.Hash ("x",GameObject.Find ("candies1").transform.localPosition.x+moveCandies,"y",0.58, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "removeCandies", "oncompletetarget", gameObject));
		}
		if(candies == 5)
		{
			moveCandies2 = 3;
			iTween.MoveTo (GameObject.Find ("candies2"),iTween.Hash ("x",GameObject.Find ("candies2").transform.localPosition.x+moveCandies2,"y",-1.65, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "removeCandies", "oncompletetarget", gameObject));
		}
		if(candies == 6)
		{
			moveCandies = 3;
			iTween.MoveTo (GameObject.Find ("candies1"),iTween.Hash ("x",GameObject.Find ("candies1").transform.localPosition.x+moveCandies,"y",0.58, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "removeCandies", "oncompletetarget", gameObject));
		}
		if(candies == 7)
		{
			moveCandies2 = 3;
			iTween.MoveTo (GameObject.Find ("candies2"),iTween.Hash ("x",GameObject.Find ("candies2").transform.localPosition.x+moveCandies2,"y",-1.65, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "removeCandies", "oncompletetarget", gameObject));
		}
		if(candies == 8)
		{
			moveCandies = 3;
			iTween.MoveTo (GameObject.Find ("candies1"),iTween.Hash ("x",GameObject.Find ("candies1").transform.localPosition.x+moveCandies,"y",0.58, "islocal",true,"time",1f,"easetype",iTween.EaseType.linear, "oncomplete", "removeCandies", "oncompletetarget", gameObject));
		}
	}
	void removeCandies()
	{
		// The boxed candy is the one inside() was given, whatever order the candies go in.
		unboxedCandies.Remove (boxedCandy.name);
		// Calling showBox again advances the count and re-arms dragging on the candies that are
		// left.
		showBox();
	}
	void shownext()
	{
		// Parenting the cover to the box makes it follow any later transform of the box.
		GameObject.Find ("cover").transform.parent = GameObject.Find ("box").transform;
		
		iTween.MoveTo (GameObject.Find ("next"),iTween.Hash ("x",3.85,"y",-1.06, "islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutBounce, "oncomplete", "", "oncompletetarget", gameObject));


		GameObject.Find ("finaltask").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		AdManager.ShowUnityAd();
	}

	void next()
	{
		// Build index 8 is hard-coded, so the scene order in the build settings must keep it
		// there.
		Application.LoadLevel(8);
	}
	void Update()
	{		
	}
}
