/*
 * Plays the closing menu sequence. The camera slides to x 28.8 over six seconds while both tires
 * spin. When the slide ends, shwBtns stops the tires, pops in the home and rate objects, plays the
 * finish particles and sound, and requests an ad. The rate pop-in then chains to Btns. home and
 * rate each increment the shared camCheck counter before leaving.
 */
using UnityEngine;

public class MenuScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash(
		    "x", 28.8f,
			"y", 0.0f,
		    "islocal", true,
		    "time", 6.0f,
		    "easetype", iTween.EaseType.linear,
			"oncomplete", "shwBtns",
			"oncompletetarget", gameObject));
		// The loop runs only for i = 1 and 2, so tire1 and tire2 spin. They turn -1080 degrees,
		// three full turns, every 3 seconds and repeat until shwBtns stops them.
		for(int i=1;i<3;i++)
			iTween.RotateTo(GameObject.Find("tire"+i), iTween.Hash(
				"z", -1080f,
				"islocal", true,
				"time", 3f,
				"easetype", iTween.EaseType.linear,
				"looptype", iTween.LoopType.loop));
	}

	void shwBtns()
	{
		for(int i=1;i<3;i++)
			iTween.Stop(GameObject.Find("tire"+i));
		
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash(
			"x", 1.0f,
			"y", 1.0f,
			"islocal", true,
			"delay", 0.1f,
			"time", 1.0f,
			"easetype", iTween.EaseType.easeOutElastic));
		// The 0.4 s delay makes rate appear after home. The completion of this tween, not of
		// home's, starts Btns.
		iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash(
			"x", 1.0f,
			"y", 1.0f,
			"islocal", true,
			"delay", 0.4f,
			"time", 1.0f,
			"easetype", iTween.EaseType.easeOutElastic,
			"oncomplete", "Btns",
			"oncompletetarget", gameObject));
		GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		AdManager.ShowChartboost();
	}

	void Btns()
	{
		// Pulses from the 1.0 scale reached in shwBtns up to 1.1 and back, looping.
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash(
			"x", 1.1f,
			"y", 1.1f,
			"islocal", true,
			"delay", 0.1f,
			"time", 1.0f,
			"easetype", iTween.EaseType.easeOutSine,
			"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash(
			"x", 1.1f,
			"y", 1.1f,
			"islocal", true,
			"delay", 0.01f,
			"time", 1.0f,
			"easetype", iTween.EaseType.easeOutSine,
			"looptype", iTween.LoopType.pingPong));
	}

	void home()
	{
		GameManager.Instance.camCheck = GameManager.Instance.camCheck+1;
		Application.LoadLevel(0);
	}

	void rate()
	{
		GameManager.Instance.camCheck = GameManager.Instance.camCheck+1;
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lannovio.candy.factory");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
