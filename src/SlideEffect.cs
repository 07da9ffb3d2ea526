using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

    public float angle = 0;
    public float time = 0;
    public float speed = 0;
    public string axis = null;
    /// <summary>
    /// Static, so it is shared by every SlideEffect, and any running slide clears it for all of
    /// them.
    /// </summary>
    static public bool isSlideEffectDone = true;

    /// <summary>
    /// Unity does not construct MonoBehaviours through this constructor; a component added with
    /// AddComponent takes its values through the public fields, as Unity sets them.
    /// </summary>
    public SlideEffect(float angle, float time, float speed, string axis)
    {  
        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;
    }

	// Use this for initialization
	void Start () 
	{
        StartCoroutine(slideEffect(angle, time, speed, axis));
	}

    /// <summary>
    /// Waits half a second, rotates on the named axis, then removes this component once the
    /// rotation time has passed.
    /// </summary>
    private IEnumerator slideEffect(float angle, float time, float speed, string axis)
    {
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
       
        // "speed" and "time" are both passed to iTween together with the axis name.
        iTween.RotateTo(this.gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed,
                                "onComplete", "rotateDone", "onCompleteTarget", this.gameObject));

        yield return new WaitForSeconds(time);
        Destroy(this.gameObject.GetComponent<SlideEffect>());
    }

    /// <summary>
    /// The callback is looked up by name on the target, so renaming this method stops the flag from
    /// resetting.
    /// </summary>
    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }
  
    //***************** destructor for clearing slider effect **********************
    ~SlideEffect()
    {
        this.angle = 0;
        this.speed = 0;
        this.time = 0;
        this.axis = null;
    }

    // Update is called once per frame
    void Update () 
	{
	}
}
