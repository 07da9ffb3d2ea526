/*
 * Runs a dough-rolling loop four times. The plate bounces in and dragDough makes the dough
 * draggable. inside moves the dropped dough under the roller and enables the switch. switchOn
 * grows doughlayer, rePos pulls the plate out, and plateInAgain either brings the plate back or,
 * after the fourth pass, shows the next button. The doughRol field carries the dough object from
 * inside to plateInAgain, so inside must run before the first switch press.
 */
using UnityEngine;

public class DoughRollStage : MonoBehaviour {

	/// <summary>
	/// Counts completed rolling passes; the fourth completed pass ends the stage.
	/// </summary>
	int counter;
	/// <summary>
	/// Target scale of doughlayer, raised by 0.25 per press: 0.25, 0.5, 0.75, then 1.0 on the
	/// fourth pass.
	/// </summary>
	float doughInc;
	GameObject doughRol;

	void Start () {
		GameObject.Find("switch").GetComponent<tk2dButton>().enabled = false;
		counter = 0;
		doughInc = 0;
		doughRol = null;
		iTween.MoveTo(GameObject.Find("plate"),iTween.Hash("x",-3.48,"y",-0.04,"islocal",true,"time",1,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","dragDough","oncompletetarget",gameObject));
	}
	
	void dragDough(){
		GameObject.Find("dough").AddComponent<s3_drag>();
		GameObject.Find("dough").transform.localScale = new Vector3(1,1,1);
		// iTween.Resume restarts any paused tweens on the dough object.
		iTween.Resume(GameObject.Find("dough"));
		GameObject.Find("dough").AddComponent<ScaleBtnEffect>();
	}
	
	public void inside(GameObject dough){
		doughRol = dough;
		iTween.MoveTo(dough,iTween.Hash("x",0,"y",-1.62,"islocal",true,"time",1,"easetype",iTween.EaseType.linear,"oncomplete","Btn","oncompletetarget",gameObject));
	}
	
	void Btn(){
		GameObject.Find("switch").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	void switchOn(){
		// The increment comes before the tween, so the first press already scales the layer to
		// 0.25 rather than 0.
		doughInc = doughInc + 0.25f;
		GameObject.Find("switch").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("switch").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("switch").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("on"));
		GameObject.Find("doughp").GetComponent<ParticleSystem>().Play();
		// The 1.2 s delay leaves the dough particles running before the layer starts to grow;
		// rePos stops them when the scale finishes.
		iTween.ScaleTo(GameObject.Find("doughlayer"),iTween.Hash("x",doughInc,"y",doughInc,"delay",1.2,"time",1.5,"easetype",iTween.EaseType.linear,"oncomplete","rePos","oncompletetarget",gameObject));
	}
	
	void rePos(){
		GameObject.Find("doughp").GetComponent<ParticleSystem>().Stop();
		iTween.MoveTo(GameObject.Find("plate"),iTween.Hash("x",-6.34,"y",-0.04,"islocal",true,"time",0.7,"easetype",iTween.EaseType.easeOutBack,"oncomplete","plateInAgain","oncompletetarget",gameObject));
	}
	
	void plateInAgain(){
		counter++;
		Debug.Log(counter);
		if(counter > 3){
			Debug.Log("end");
			GameObject.Find("switch").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("switch").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("off"));
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.88,"y",0,"islocal",true,"time",1,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","","oncompletetarget",gameObject));
			GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();
			GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		}
		else{
			// Parenting the dough to the plate at a fixed local offset makes it ride along when
			// the plate tweens back in below.
			doughRol.transform.parent = GameObject.Find("plate").transform;
			doughRol.transform.localPosition = new Vector3(0,0.23f);
			doughRol.GetComponent<tk2dSprite>().SortingOrder = 14;
			GameObject.Find("switch").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("switch").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("off"));
			iTween.MoveTo(GameObject.Find("plate"),iTween.Hash("x",-3.48,"y",-0.04,"islocal",true,"time",1,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","dragDough","oncompletetarget",gameObject));
		}
		
	}
	
	void next(){
		Application.LoadLevel(4);
	}
	
	void Update () {
		
	}
}
