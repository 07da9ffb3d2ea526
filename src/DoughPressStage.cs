/*
 * Runs a dough-press scene: the door opens once, then up to four plates are filled and placed,
 * with doughCheck naming the current objects as "plate"+n and "doughp"+n. Each cycle runs the same
 * chain. plateIns drops the plate in, showValve enables the valve and tapValve spins it. playIt
 * starts the particles, and mixing fades in that plate's dough and makes the plate draggable.
 * plateIn then moves the plate to its slot, which calls plateIns again. When plateIns raises the
 * count to 5, the door closes and the next button appears.
 */
using UnityEngine;
using System.Collections;

public class DoughPressStage : MonoBehaviour {

	/// <summary>
	/// Number of plateIns calls so far: 1 to 4 select the plate in play, and 5 ends the stage.
	/// </summary>
	int doughCheck;
	
	void Start () {
		doughCheck = 0;
		GameObject.Find("valve").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	void tapDoor(){
		GameObject.Find("door").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("door"),iTween.Hash("x",3.72,"y",0.33,"islocal",true,"time",1,"easetype",iTween.EaseType.linear,"oncomplete","plateIns","oncompletetarget",gameObject));
	}
	
	void plateIns(){
		doughCheck++;
		// For example, the fifth plateIns call, made after the fourth plate is placed, takes this
		// branch, so "plate5" is never looked up.
		if(doughCheck > 4){
			Debug.Log("end");
			iTween.MoveTo(GameObject.Find("door"),iTween.Hash("x",0,"y",0.33,"islocal",true,"time",1,"easetype",iTween.EaseType.easeOutBack,"oncomplete","shownext","oncompletetarget",gameObject));
		}
		else{
			iTween.MoveTo(GameObject.Find("plate"+doughCheck),iTween.Hash("x",-3.21,"y",-1.96,"islocal",true,"time",1,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","showValve","oncompletetarget",gameObject));
			GameObject.Find("task").GetComponent<ParticleSystem>().Play();
			GameObject.Find("task").GetComponent<AudioSource>().Play();
		}
	}
	
	void showValve(){
		GameObject.Find("valve").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	void tapValve(){
		GameObject.Find("valve").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.RotateTo(GameObject.Find("valve"),iTween.Hash("y",-1080,"time",0.7,"easetype", iTween.EaseType.linear,"oncomplete","playIt","oncompletetarget",gameObject));
	}
	
	void playIt(){
		GameObject.Find("doughp").GetComponent<ParticleSystem>().Play();
		StartCoroutine(mixing());
	}
	
	IEnumerator mixing(){
		yield return new WaitForSeconds(0.1f);
		// Alpha rises by 0.05 every 0.1 s, so from 0 it reaches 1 after about 20 steps, roughly
		// two seconds. The loop exits as soon as alpha is at least 1.
		while(GameObject.Find("doughp"+doughCheck).GetComponent<tk2dSprite>().color.a < 1){
			GameObject.Find("doughp"+doughCheck).GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("doughp"+doughCheck).GetComponent<tk2dSprite>().color.a + 0.05f);
			yield return new WaitForSeconds(0.1f);
		}
		GameObject.Find("doughp").GetComponent<ParticleSystem>().Stop();
		// The plate gets its drag and scale components only after the fade, so it can't be moved
		// while it is still filling.
		GameObject.Find("plate"+doughCheck).AddComponent<s2_drag>();
		GameObject.Find("plate"+doughCheck).AddComponent<ScaleBtnEffect>();
		
	}
	
	/// <summary>
	/// Chooses one of four slots in a 2x2 grid (x 1.08 or 2.94, y -0.97 or -0.06) from doughCheck.
	/// Any other count starts no tween, so plateIns is never called and the chain stops.
	/// </summary>
	public void plateIn(GameObject plate){
		if(doughCheck == 1){
			iTween.MoveTo(plate,iTween.Hash("x",1.08,"y",-0.97,"islocal",true,"time",0.8,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","plateIns","oncompletetarget",gameObject));
		}
		if(doughCheck == 2){
		iTween.MoveTo(plate,iTween.Hash("x",2.94,"y",-0.97,"islocal",true,"time",0.8,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","plateIns","oncompletetarget",gameObject));
		}
		if(doughCheck == 3){
		iTween.MoveTo(plate,iTween.Hash("x",1.08,"y",-0.06,"islocal",true,"time",0.8,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","plateIns","oncompletetarget",gameObject));
		}
		if(doughCheck == 4){
		iTween.MoveTo(plate,iTween.Hash("x",2.94,"y",-0.06,"islocal",true,"time",0.8,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","plateIns","oncompletetarget",gameObject));
		}
	}
	
	void shownext(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.93,"y",-2.66,"islocal",true,"time",1,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","","oncompletetarget",gameObject));
		GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Shows an interstitial through AdManager before loading scene index 3.
	/// </summary>
	void next(){
		AdManager.showInterstitialAd();
		Application.LoadLevel(3);
	}

	void Update () {
	
	}
}
