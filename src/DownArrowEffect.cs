/*
 * Starts an endless vertical bob on its object through iTween.
 */
using UnityEngine;

//******************************************************* Arrow Codes Start ***********************************
public class DownArrowEffect : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
        // The target is 0.2 units below the start, with z forced to 0. pingPong runs 0.5 seconds
        // each way and comes back, so one full bob takes 1 second.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.2f, 0),
													"easeType", iTween.EaseType.easeOutSine, "time", 0.5f,
													"loopType", iTween.LoopType.pingPong));
	}
}
//********************************************* Arrow Codes End ******************************************************
