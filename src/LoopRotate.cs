/*
 * Spins its object continuously about z through iTween, looping a linear turn to -1080 degrees at
 * speed 45.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour 
{
	void Start () 
	{
		gameObject.transform.Rotate(new Vector3(0,0,0));
        iTween.RotateTo(gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 45f, "easeType", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
