// Stand-in for the iTween plug-in: a working replacement that tweens position, scale and rotation over the
// engine stand-in's frames. Keys are read in any letter case and numbers of any type; one straight curve
// serves every ease type, as nothing draws it.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutBack, easeOutBounce, easeInOutBounce, easeOutElastic, easeInOutElastic }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float startTime, pausedFor, duration;
	bool paused, running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// With an odd number of arguments, this stub drops the last one and still returns the
		// table; iTween instead logs an error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

	/// <summary>Ends the tweens the object has now; one started later runs.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in Tweens(target)) tween.End();
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in Tweens(target)) tween.paused = true;
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in Tweens(target)) tween.paused = false;
	}

	static iTween[] Tweens(GameObject target)
	{
		return target.components.OfType<iTween>().Where(tween => tween.enabled).ToArray();
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.startTime = Time.time;
	}

	float Number(string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	bool Local { get { return args.Contains("islocal") && Convert.ToBoolean(args["islocal"]); } }

	LoopType Loop { get { return args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none; } }

	void End()
	{
		enabled = false;
		Destroy(this);
	}

	void Update()
	{
		if (paused)
		{
			pausedFor += Time.deltaTime;
			return;
		}
		float begin = startTime + pausedFor + Number("delay", 0);
		if (Time.time < begin) return;
		if (!running) Begin();
		if (Loop == LoopType.none && Time.time >= begin + duration)
		{
			Apply(to);
			// The completion message goes out with no argument, so any oncompleteparams value is
			// ignored here; iTween passes that value with the message.
			End();
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(args["oncomplete"] as string);
			return;
		}
		float t = duration > 0 ? (Time.time - begin) / duration : 1;
		if (Loop == LoopType.loop) t = Mathf.Repeat(t, 1);
		if (Loop == LoopType.pingPong) t = 1 - Math.Abs(1 - Mathf.Repeat(t, 2));
		Apply(from + (to - from) * t);
	}

	/// <summary>Takes the values to start from when the delay is over; axes not named keep theirs.</summary>
	void Begin()
	{
		running = true;
		from = kind == "scale" ? transform.localScale : kind == "move" ? (Local ? transform.localPosition : transform.position)
			: (Local ? transform.localEulerAngles : transform.eulerAngles);
		to = args.Contains("position") ? (Vector3)args["position"] : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		float speed = Number("speed", 0);
		duration = speed > 0 ? (to - from).magnitude / speed : Number("time", 1);
	}

	void Apply(Vector3 value)
	{
		if (kind == "scale") transform.localScale = value;
		else if (kind == "move" && Local) transform.localPosition = value;
		else if (kind == "move") transform.position = value;
		else if (Local) transform.localEulerAngles = value;
		else transform.eulerAngles = value;
	}
}
