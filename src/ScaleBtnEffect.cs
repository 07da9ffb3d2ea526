/*
 * Pulses its object between its start scale and 1.1 on x and y, half a second each way, forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f,
                                                    "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
}
