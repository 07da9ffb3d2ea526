/*
 * Runs the mixing stage. Two valves are turned in order: the first lights the flame and starts a
 * drag-and-pour round for four items, and the second shows the next button.
 * GameManager.Instance.itemCheck holds the current item and is shared across the scene. For each
 * item, dragItems makes it draggable, ingredientsIn tilts it, dropIngs plays its pour effect,
 * reRotate rights it, and rePos returns it to its spot and calls dragItems again. After the fourth
 * item, mixing fades the layers into layer3, sets check to false and enables the second valve.
 */
using UnityEngine;
using System.Collections;

public class MixingStage : MonoBehaviour {
	
	/// <summary>
	/// Index of the valve that fire enables: 1 at the start, 2 after mixing.
	/// </summary>
	int valveCheck;
	/// <summary>
	/// Stays true until mixing finishes. flameOn uses it to tell the first valve (start pouring)
	/// from the second (finish the stage).
	/// </summary>
	bool check;
	
	void Start () {
		for(int i = 1; i <= 2; i++){
			GameObject.Find("valve"+i).GetComponent<tk2dButton>().enabled = false;
		}
		check = true;
		valveCheck = 0;
		// itemCheck lives on the shared GameManager, so it is reset here. A leftover value of 2,
		// for example, would make the round start at item3.
		GameManager.Instance.itemCheck = 0;
		// Water starts 87 high. waterDec lowers it by 3 every 0.1 s, so it takes 29 steps to reach
		// 0.
		GameObject.Find("water").GetComponent<tk2dTiledSprite>().dimensions = new Vector2(117,87);
		iTween.ScaleTo(GameObject.Find("item1"),iTween.Hash("x",1,"y",1,"delay",0.1,"time",0.7,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("item2"),iTween.Hash("x",1,"y",1,"delay",0.4,"time",0.7,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("item3"),iTween.Hash("x",1,"y",1,"delay",0.7,"time",0.7,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("item4"),iTween.Hash("x",1,"y",1,"delay",1,"time",0.7,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","fire","oncompletetarget",gameObject));
	}
	
	void fire(){
		valveCheck++;
		GameObject.Find("valve"+valveCheck).GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("arrw"+ valveCheck).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	/// <summary>
	/// num selects valve1 or valve2 and its arrow. The button is disabled first so a repeat tap
	/// can't start another rotation.
	/// </summary>
	void valveBtn(int num){
		GameObject.Find("valve"+ num).GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("arrw"+ num).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.RotateTo(GameObject.Find("valve"+num),iTween.Hash("z",-1080,"time",0.7,"easetype",iTween.EaseType.linear,"oncomplete","flameOn","oncompletetarget",gameObject));
	}
	
	void flameOn(){
		if(check){
			GameObject.Find("flame").GetComponent<ParticleSystem>().Play();
			dragItems();
		}
		else{
			Debug.Log("showNext");
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.77,"y",-0.21,"islocal",true,"time",1,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","","oncompletetarget",gameObject));
			GameObject.Find("finaltask").GetComponent<ParticleSystem>().Play();
			GameObject.Find("finaltask").GetComponent<AudioSource>().Play();
		}
	}
	
	void dragItems(){
		GameManager.Instance.itemCheck++;
		// The call made after item 4 has been returned raises itemCheck to 5, which starts the
		// fade instead of looking up "item5".
		if(GameManager.Instance.itemCheck > 4){
			StartCoroutine(mixing());
			Debug.Log("end");
		}
		else{
			// Items become draggable one at a time: item n+1 is enabled only after item n's whole
			// pour-and-return chain completes.
			GameObject.Find("item"+GameManager.Instance.itemCheck).AddComponent<s1_drag>();
			iTween.ScaleTo(GameObject.Find("item"+GameManager.Instance.itemCheck),iTween.Hash("x",1.05,"y",0.95,"delay",0.01,"time",0.5,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		}
	}
	
	public void ingredientsIn(GameObject item){
		iTween.RotateTo(item,iTween.Hash("z",-87.6,"delay",0.2,"time",0.7,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","dropIngs","oncompletetarget",gameObject));
	}
	
	void dropIngs(){
		// The three butter pieces are parented to the stand on every pour, but only the first item
		// moves them into place.
		for(int i = 1; i <= 3; i++){
			GameObject.Find("butter"+i).transform.parent = GameObject.Find("stand").transform;
		}
		// Each item count has its own pour effect, and each branch's last tween names reRotate as
		// its callback, which keeps the chain going.
		if(GameManager.Instance.itemCheck == 1){
			iTween.MoveTo(GameObject.Find("butter1"),iTween.Hash("x",0.37,"y",1.16,"islocal",true,"delay",0.1,"time",1,"easetype",iTween.EaseType.easeOutBounce));
			iTween.MoveTo(GameObject.Find("butter2"),iTween.Hash("x",-0.03,"y",0.98,"islocal",true,"delay",0.3,"time",1,"easetype",iTween.EaseType.easeOutBounce));
			iTween.MoveTo(GameObject.Find("butter3"),iTween.Hash("x",-0.59,"y",1.12,"islocal",true,"delay",0.5,"time",1,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","reRotate","oncompletetarget",gameObject));
		}
		if(GameManager.Instance.itemCheck == 2){
			GameObject.Find("milky").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("layer1"),iTween.Hash("x",1,"y",1,"delay",0.1,"time",2,"easetype",iTween.EaseType.linear,"oncomplete","reRotate","oncompletetarget",gameObject));
		}
		if(GameManager.Instance.itemCheck == 3){
			GameObject.Find("sugarp").GetComponent<ParticleSystem>().Play();
			iTween.ScaleTo(GameObject.Find("sugar"),iTween.Hash("x",0,"y",0,"delay",0.1,"time",2,"easetype",iTween.EaseType.linear,"oncomplete","reRotate","oncompletetarget",gameObject));
		}
		if(GameManager.Instance.itemCheck == 4){
			GameObject.Find("watery").GetComponent<ParticleSystem>().Play();
			GameObject.Find("waterpour").GetComponent<AudioSource>().Play();
			iTween.ScaleTo(GameObject.Find("layer2"),iTween.Hash("x",1,"y",1,"delay",0.1,"time",3,"easetype",iTween.EaseType.linear,"oncomplete","reRotate","oncompletetarget",gameObject));
			// The water shrink runs as a coroutine alongside the 3 s layer2 scale, separate from
			// the callback chain.
			StartCoroutine(waterDec());
		}
	}
	
	void reRotate(){
		GameObject.Find("task").GetComponent<ParticleSystem>().Play();
		GameObject.Find("task").GetComponent<AudioSource>().Play();
		// Stopped here for every item, though only item 4 starts it.
		GameObject.Find("waterpour").GetComponent<AudioSource>().Stop();
		for(int i = 1 ; i <= 3 ; i++){
			GameObject.Find("butter"+i).GetComponent<tk2dSprite>().SortingOrder = 14;
		}
		iTween.RotateTo(GameObject.Find("item"+GameManager.Instance.itemCheck),iTween.Hash("z",0,"time",0.7,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","rePos","oncompletetarget",gameObject));
	}
	
	void rePos(){
		if(GameManager.Instance.itemCheck == 1){
			iTween.MoveTo(GameObject.Find("item"+GameManager.Instance.itemCheck),iTween.Hash("x",-3.9,"y",-2.49,"islocal",true,"time",1,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","dragItems","oncompletetarget",gameObject));
		}
		if(GameManager.Instance.itemCheck == 2){
			iTween.MoveTo(GameObject.Find("item"+GameManager.Instance.itemCheck),iTween.Hash("x",-2.44,"y",-0.48,"islocal",true,"time",1,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","dragItems","oncompletetarget",gameObject));
		}
		if(GameManager.Instance.itemCheck == 3){
			iTween.MoveTo(GameObject.Find("item"+GameManager.Instance.itemCheck),iTween.Hash("x",-2.29,"y",-2.3,"islocal",true,"time",1,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","dragItems","oncompletetarget",gameObject));
		}
		if(GameManager.Instance.itemCheck == 4){
			iTween.MoveTo(GameObject.Find("item"+GameManager.Instance.itemCheck),iTween.Hash("x",-4.06,"y",-1.1,"islocal",true,"time",1,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","dragItems","oncompletetarget",gameObject));
		}
	}
	
	IEnumerator waterDec(){
		yield return new WaitForSeconds(0.1f);
		while(GameObject.Find("water").GetComponent<tk2dTiledSprite>().dimensions.y > 0){
			GameObject.Find("water").GetComponent<tk2dTiledSprite>().dimensions = new Vector2(117,GameObject.Find("water").GetComponent<tk2dTiledSprite>().dimensions.y - 3);
			yield return new WaitForSeconds(0.1f);
		}
		GameObject.Find("watery").GetComponent<ParticleSystem>().Stop();
	}
	
	IEnumerator mixing(){
		yield return new WaitForSeconds(0.1f);
		// Each 0.1 s step lowers layer1, layer2 and butter alpha by 0.05 and raises layer3 by
		// 0.05, so from 0 layer3 reaches 1 after about 20 steps.
		while(GameObject.Find("layer3").GetComponent<tk2dSprite>().color.a < 1){
			GameObject.Find("layer1").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("layer1").GetComponent<tk2dSprite>().color.a - 0.05f);
			GameObject.Find("layer2").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("layer2").GetComponent<tk2dSprite>().color.a - 0.05f);
			GameObject.Find("layer3").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("layer3").GetComponent<tk2dSprite>().color.a + 0.05f);
			for(int i = 1 ; i <= 3 ; i++){
			GameObject.Find("butter"+i).GetComponent<tk2dSprite>().color= new Color(1,1,1,GameObject.Find("butter"+i).GetComponent<tk2dSprite>().color.a - 0.05f);
			}
			yield return new WaitForSeconds(0.1f);
		}
		check = false;
		// fire then raises valveCheck to 2 and enables the second valve, whose turn reaches
		// flameOn with check false.
		fire();
	}
	
	void next(){
		Application.LoadLevel(2);
	}
	
	void Update () {
	
	}
}
