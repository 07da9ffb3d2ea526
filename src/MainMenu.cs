/*
 * Builds the menu entrance as chained tweens. Start plays the background music if it isn't already
 * playing. It then either pans the camera in (when GameManager.Instance.camCheck is 1) or places
 * the camera directly and scales in the title and boy. showBtns, others and Candies then start
 * looping idle animations and add the scale effect to the play button. Update quits on escape.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	
	void Start () {
		AdManager.showBannerAd();
		Screen.fullScreen = false;
		// Checking isPlaying keeps the track from restarting from the beginning when the menu
		// loads while it is already playing.
		if(!GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying){
			GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
		}
		// With camCheck 1, the camera tweens to x 0, y 0 after a 2 s delay, and againBtns then
		// runs the same title and boy scale-in as the else branch.
		if(GameManager.Instance.camCheck == 1){
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0,"y",0,"delay",2,"time",1,"easetype",iTween.EaseType.linear,"oncomplete","againBtns","oncompletetarget",gameObject));
		}
		else{
			GameObject.Find("tk2dCamera").transform.localPosition = new Vector3(0,0,-10);
			iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x",1,"y",1,"delay",0.1,"time",1,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("boy"),iTween.Hash("x",1,"y",1,"delay",0.4,"time",1,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","showBtns","oncompletetarget",gameObject));
		}
	}
	
	void againBtns(){
		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x",1,"y",1,"delay",0.1,"time",1,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("boy"),iTween.Hash("x",1,"y",1,"delay",0.4,"time",1,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","showBtns","oncompletetarget",gameObject));
	}
	
	void showBtns(){
		// Random.Range with int arguments excludes the maximum, so the arm swings to a random
		// angle from -20 to 9 each time the menu shows.
		iTween.RotateTo(GameObject.Find("arm"),iTween.Hash("z",Random.Range(-20,10),"time",0.5,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x",1.05,"y",1.05,"delay",0.1,"time",1,"easetype",iTween.EaseType.easeOutSine,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",1.16,"y",-1.06,"delay",0.1,"time",1,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash("x",1.67,"y",-2.31,"delay",0.4,"time",1,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","others","oncompletetarget",gameObject));
	}
	
	void others(){
		// The rate button gets a small pingpong bob of its y position only after its entrance
		// tween has finished.
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash("y",-2.25,"delay",0.5,"time",0.5,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("play").AddComponent<ScaleBtnEffect>();
		iTween.ScaleTo(GameObject.Find("candy1"),iTween.Hash("x",1,"y",1,"delay",0.1,"time",1,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("candy2"),iTween.Hash("x",1,"y",1,"delay",0.4,"time",1,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","Candies","oncompletetarget",gameObject));
	}
	
	void Candies(){
		iTween.RotateTo(GameObject.Find("candy1"),iTween.Hash("z",2,"delay",0.1,"time",0.5,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("candy2"),iTween.Hash("z",Random.Range(0,-5),"delay",0.01,"time",0.5,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	void play(){
		// Shows an interstitial through AdManager before loading scene index 1.
		AdManager.showInterstitialAd();
		Application.LoadLevel(1);
	}
	
	void rate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.candy.factory");
	}
	
	void Update () {
		if(Input.GetKey("escape")){
			Application.Quit();
		}
	}
}
