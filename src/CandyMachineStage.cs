/*
 * Runs a short candy-machine scene as a chain of iTween completion callbacks. Start shows the hint
 * arrow. switchOn hides the arrow, turns the switch sprite to "on" and moves the machine.
 * showCandies then reveals nine candies, hides the dough layer and moves the machine up. shwnext
 * finally slides in the next button with particles and sound. Each step runs only because the
 * previous tween's oncomplete names it, so renaming a method silently breaks the chain.
 */
using UnityEngine;

public class CandyMachineStage : MonoBehaviour {
	
	void Start () {
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	void switchOn(){
		// The button is disabled first so a second tap can't restart the machine tween while it is
		// still moving.
		GameObject.Find("switch").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("switch").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("switch").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("on"));
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",0.24,"y",0.51,"islocal",true,"time",1,"easetype",iTween.EaseType.linear,"oncomplete","showCandies","oncompletetarget",gameObject));
	}
	
	void showCandies(){
		for(int i = 1; i <= 9; i++){
			GameObject.Find("candy"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
		GameObject.Find("doughlayer").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",0.24,"y",1.69,"islocal",true,"time",1,"easetype",iTween.EaseType.linear,"oncomplete","shwnext","oncompletetarget",gameObject));
	}
	
	void shwnext(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.08,"y",-1.06,"islocal",true,"time",1,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","","oncompletetarget",gameObject));
		GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		
	}
	
	void next(){
		Application.LoadLevel(5);
	}
	
	void Update () {
	
	}
}
