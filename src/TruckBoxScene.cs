/*
 * Runs a truck-loading sequence. The truck drives in with its tire turning, then box1 to box3
 * bounce into a stack one after another. dragBox counts the steps. It runs once when box3 lands
 * and again each time inside finishes moving a box onto the truck. Each call either makes the next
 * box draggable and pulsing or, after the last box, sends the truck off. shownext then brings in
 * the next object, and next loads scene 9.
 */
using UnityEngine;

public class TruckBoxScene : MonoBehaviour {
	/// <summary>
	/// Set to 4 so the first dragBox call, when box3 lands, lowers it to 3 and activates box3.
	/// Later calls activate box2, then box1. The fourth call reaches 0 and ends the round.
	/// </summary>
	int boxCount;
	// Use this for initialization
	void Start () {
		boxCount = 4;

		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash(
			"x", 1.99f,
			"y", -0.85f,
			"islocal", true,
			"time", 1.0f,
			"easetype", iTween.EaseType.linear,
			"oncomplete", "showBox",
			"oncompletetarget", gameObject));
		iTween.RotateTo(GameObject.Find("tire"), iTween.Hash(
			"z", 1080,
			"islocal", true,
			"time", 1.5f,
			"easetype", iTween.EaseType.linear));
	}
	
	void showBox()
	{
		iTween.Stop(GameObject.Find("tire"));
		iTween.MoveTo(GameObject.Find("box1"), iTween.Hash(
			"x", -3.5f,
			"y", -2.35f,
			"islocal", true,
			"delay", 0.1f,
			"time", 0.7f,
			"easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("box2"), iTween.Hash(
			"x", -3.5f,
			"y", -1.19f,
			"islocal", true,
			"delay", 0.4f,
			"time", 0.7f,
			"easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("box3"), iTween.Hash(
			"x", -3.5f,
			"y", 0.0f,
			"islocal", true,
			"delay", 0.7f,
			"time", 0.7f,
			"easetype", iTween.EaseType.easeOutBounce,
			"oncomplete", "dragBox",
			"oncompletetarget", gameObject));
	}

	void dragBox()
	{
		boxCount--;
		// After three boxes have been moved in, boxCount is 0 and the truck drives out to x 8.33.
		if(boxCount < 1){
			Debug.Log("end");
			iTween.MoveTo(GameObject.Find("truck"), iTween.Hash(
				"x", 8.33f,
				"y", -0.85f,
				"islocal", true,
				"time", 1.0f,
				"easetype", iTween.EaseType.linear,
				"oncomplete", "shownext",
				"oncompletetarget", gameObject));
			iTween.RotateTo(GameObject.Find("tire"), iTween.Hash(
				"z", -1080,
				"islocal", true,
				"time", 1.5f,
				"easetype", iTween.EaseType.linear));
		}else{
			// Boxes are activated from the top of the stack down. box3 sits at y 0, above box2 and
			// box1.
			GameObject.Find("box" + boxCount).AddComponent<s8_drag>();
			iTween.ScaleTo(GameObject.Find("box"+boxCount),  iTween.Hash(
				"x", 1.05f,
				"y", 0.95f,
				"islocal", true,
				"time", 0.7f,
				"easetype", iTween.EaseType.easeOutElastic,
				"looptype", iTween.LoopType.pingPong));
				GameObject.Find("task").GetComponent<ParticleSystem>().Play();
				GameObject.Find("task").GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Public, so another component can pass in the box to load. The box moves to the truck bed,
	/// and the tween's completion calls dragBox, so each call counts as one loaded box.
	/// </summary>
	public void inside(GameObject box)
	{
		iTween.MoveTo(box, iTween.Hash(
			"x", -0.77f,
			"y", 1.15f,
			"islocal", true,
			"delay", 0.2f,
			"time", 0.7f,
			"easetype", iTween.EaseType.linear,
			"oncomplete", "dragBox",
			"oncompletetarget", gameObject));
	}

	void shownext()
	{
		iTween.Stop(GameObject.Find("tire"));
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash(
			"x", 3.85f,
			"y", -1.06f,
			"islocal", true,
			"time", 1.0f,
			"easetype", iTween.EaseType.easeInOutBounce,
			"oncomplete", "",
			"oncompletetarget", gameObject));
		GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
	}

	void next()
	{
		Application.LoadLevel(9);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
