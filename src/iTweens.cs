/*
 * Wraps iTween calls and direct transform or tk2dSprite changes behind methods that take a
 * target's name, resolving it with GameObject.Find on each call. The tween methods come in
 * fixed-time, speed-based and looping variants for rotation, movement and scale. Each one passes a
 * completion method name and the object that receives it, so iTween calls that method when the
 * tween ends. The target must be active and uniquely named, because Find looks only among active
 * objects and picks one match by name.
 */
using UnityEngine;

public class iTweens : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}

    /// <summary>
    /// Rotates to RotationZ degrees about z in world space, over time seconds, after delay.
    /// </summary>
    public void Rotations(string name, float RotationZ, float time, float delay, iTween.EaseType EasingEffect , string CompleteFunc, GameObject Obj)
    {
        iTween.RotateTo(GameObject.Find(name), iTween.Hash("z", RotationZ, "time", time, "delay", delay, "easetype", EasingEffect, "oncomplete", CompleteFunc, "oncompletetarget",Obj));
    }

    /// <summary>
    /// Makes the same turn, but paced by speed instead of a duration, and in local space through
    /// islocal.
    /// </summary>
    public void RotationsSpeed(string name, float RotationZ, float speed, float delay, iTween.EaseType EasingEffect , string CompleteFunc, GameObject Obj)
    {
        iTween.RotateTo(GameObject.Find(name), iTween.Hash("z", RotationZ,"speed", speed, "islocal",true, "delay", delay, "easetype", EasingEffect, "oncomplete", CompleteFunc, "oncompletetarget", Obj));
    }

    /// <summary>
    /// Makes a local-space, speed-paced turn that repeats according to loopEffect, such as loop or
    /// pingPong.
    /// </summary>
    public void RotationsLoop(string name, float RotationZ, float speed, float delay, iTween.EaseType EasingEffect, iTween.LoopType loopEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.RotateTo(GameObject.Find(name), iTween.Hash("z", RotationZ, "speed", speed, "islocal", true, "delay", delay, "easetype", EasingEffect, "looptype", loopEffect, "oncomplete", CompleteFunc, "oncompletetarget", Obj));
    }

    /// <summary>
    /// Sets the local rotation immediately from Euler angles, with no tween.
    /// </summary>
    public void LocalRotation(string Name, float XRot, float YRot, float ZRot)
    {
        GameObject.Find(Name).transform.localRotation = Quaternion.Euler(XRot, YRot, ZRot);
    }

    /// <summary>
    /// Sets the world rotation immediately. This differs from LocalRotation when the object has a
    /// rotated parent.
    /// </summary>
    public void EulerAngleRotation(string Name, float XRot, float YRot, float ZRot)
    {
        GameObject.Find(Name).transform.eulerAngles = new Vector3(XRot, YRot, ZRot);
    }
    //**************************************************************************************************************************
    public void Moves(string name, float PosX, float PosY, float time, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        // Only x and y are tweened, and in local space here, unlike MovesSpeed and MovesLoop,
        // which use world coordinates.
        iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", PosX, "y", PosY, "time", time, "islocal", true, "delay", delay, "easetype", EasingEffect, "oncomplete", CompleteFunc, "oncompletetarget", Obj));
    }

    public void MovesSpeed(string name, float PosX, float PosY, float speed, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", PosX, "y", PosY, "speed", speed, "delay", delay, "easetype", EasingEffect, "oncomplete", CompleteFunc, "oncompletetarget", Obj));
    }

    /// <summary>
    /// Makes a timed world-space move that repeats according to loopEffect.
    /// </summary>
    public void MovesLoop(string name, float PosX, float PosY, float time, float delay, iTween.EaseType EasingEffect, iTween.LoopType loopEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", PosX, "y", PosY, "time", time, "delay", delay, "easetype", EasingEffect, "looptype", loopEffect, "oncomplete", CompleteFunc, "oncompletetarget", Obj));
    }

    public void LocalPosition(string Name, float XPos, float YPos)
    {
        // The two-value Vector3 constructor sets local z to 0.
        GameObject.Find(Name).transform.localPosition = new Vector3(XPos, YPos);
    }
    //**************************************************************************************************************************

    //**************************************************************************************************************************

    public void Scales(string name, float ScaleX, float ScaleY, float time, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        // Only x and y scale are tweened; z keeps its current value.
        iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x", ScaleX, "y", ScaleY, "time", time, "delay", delay, "easetype", EasingEffect, "oncomplete", CompleteFunc, "oncompletetarget", Obj));
    }

    public void ScalesSpeed(string name, float ScaleX, float ScaleY, float speed, float delay, iTween.EaseType EasingEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x", ScaleX, "y", ScaleY, "speed", speed, "delay", delay, "easetype", EasingEffect, "oncomplete", CompleteFunc, "oncompletetarget", Obj));
    }

    public void ScalesLoop(string name, float ScaleX, float ScaleY, float time, float delay, iTween.EaseType EasingEffect, iTween.LoopType loopEffect, string CompleteFunc, GameObject Obj)
    {
        iTween.ScaleTo(GameObject.Find(name), iTween.Hash("x", ScaleX, "y", ScaleY, "time", time, "delay", delay, "easetype", EasingEffect, "looptype", loopEffect, "oncomplete", CompleteFunc, "oncompletetarget", Obj));
    }

    public void LocalScale(string Name, float XScale, float YScale)
    {
        // The two-value Vector3 constructor sets the z scale to 0, unlike the tweened scale
        // methods.
        GameObject.Find(Name).transform.localScale = new Vector3(XScale, YScale);
    }
    //**************************************************************************************************************************
    public void ChangeSprite(string Name, string ChangeName)
    {
        // The new frame is looked up by name in the sprite's own collection, so ChangeName must
        // exist in that collection.
        GameObject.Find(Name).GetComponent<tk2dSprite>().SetSprite(GameObject.Find(Name).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName(ChangeName));
    }

    public void Clr(string Name, float Oppacity)
    {
        // The tint stays white and only alpha changes, in the range 0 to 1.
        GameObject.Find(Name).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, Oppacity);
    }

    public void ClrIngredients(string Name, float Clr1, float Clr2, float Clr3, float Oppacity)
    {
        // Arguments are on a 0 to 255 scale and divided down: 255, 128, 0, 255 gives about 1, 0.5,
        // 0, 1, an opaque orange.
        GameObject.Find(Name).GetComponent<tk2dSprite>().color = new Color(Clr1 / 255.0f, Clr2 / 255.0f, Clr3 / 255.0f, Oppacity / 255.0f);
    }

    public void SortingOrders(string Name, int OrderLayer)
    {
        // Within the same sorting layer, a higher sorting order draws in front.
        GameObject.Find(Name).GetComponent<tk2dSprite>().SortingOrder = OrderLayer;
    }

	// Update is called once per frame
	void Update () 
	{
		
	}
}
