/*
 * Turns one text line into a player action and runs the game frames it needs through Host.Frame.
 * The first word picks the command, the second names an object found by GameObject.Find, and any
 * further words are numbers read in the invariant culture. Show is the only command that runs no
 * frame. A missing word or a bad number prints an error line, and the caller goes on.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The player's commands: tap NAME, drag NAME X Y, key NAME, wait SECONDS and show NAME.
/// </summary>
public static class Commands
{
	/// <summary>
	/// A drag moves the pointer over this many frames, and it reaches the target on the last one.
	/// </summary>
	const int dragFrames = 10;

	public static void Run(string line)
	{
		// Runs of spaces count as one separator, so a blank line yields no words and is ignored.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			// wait and key take no object, so they are tested before the lookup, and every other
			// command needs words[1] to be an object's name.
			if (words[0] == "wait") Wait(Number(words[1]));
			else if (words[0] == "key") Key(words[1]);
			else if (GameObject.Find(words[1]) is GameObject obj)
			{
				if (words[0] == "tap") Tap(obj);
				else if (words[0] == "drag") Drag(obj, new Vector3(Number(words[2]), Number(words[3])));
				else if (words[0] == "show") Console.WriteLine(Show(obj));
				else Console.WriteLine("error: no command " + words[0]);
			}
			else Console.WriteLine("error: no object named " + words[1]);
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			// Only a bad number or a missing word is caught; for example "drag plate1 0" has no
			// words[3] and lands here.
			Console.WriteLine("error: " + line + ": " + e.Message);
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Wait(float seconds)
	{
		// Math.Round sends halves to the even count, and a wait shorter than half a frame, or a
		// negative one, runs no frame.
		for (int i = (int)Math.Round(seconds / Host.frameTime); i > 0; i--) Host.Frame();
	}

	static void Key(string name)
	{
		Host.HoldKey(name);
		Host.Frame();
	}

	static void Tap(GameObject obj)
	{
		tk2dButton button = obj.GetComponent<tk2dButton>();
		// A refused tap is reported, but the frame still runs.
		if (button == null || !button.Tap()) Console.WriteLine(obj.name + " takes no tap: no button, disabled or out of view");
		Host.Frame();
	}

	/// <summary>Presses on the object, moves the pointer to the world point over a few frames and releases.</summary>
	static void Drag(GameObject obj, Vector3 target)
	{
		if (!Host.Press(obj))
		{
			Console.WriteLine(obj.name + " takes no drag: no collider or out of view");
			return;
		}
		// The path is a straight line in world space from the press position; for a move from x 0
		// to x 5, the pointer steps 0.5, 1.0 and so on up to 5.0.
		Vector3 start = obj.transform.position;
		Camera camera = Camera.main;
		for (int i = 1; i <= dragFrames; i++)
		{
			Input.mousePosition = camera.WorldToScreenPoint(start + (target - start) * (i / (float)dragFrames));
			Host.Frame();
		}
		// The release comes after the last move and is followed by its own frame.
		Host.Release();
		Host.Frame();
	}

	/// <summary>One line of what a screen would show of the object.</summary>
	static string Show(GameObject obj)
	{
		Transform t = obj.transform;
		// Numbers get at most two decimals with trailing zeros dropped, so position (4, -2) prints
		// as "at (4, -2)".
		string text = string.Format(CultureInfo.InvariantCulture, "{0}: at ({1:0.##}, {2:0.##}) scale ({3:0.##}, {4:0.##}) rotation {5:0.##}",
			obj.name, t.position.x, t.position.y, t.localScale.x, t.localScale.y, t.eulerAngles.z);
		if (obj.GetComponent<tk2dSprite>() is tk2dSprite sprite)
			text += (sprite.CurrentSpriteName == null ? "" : " sprite " + sprite.CurrentSpriteName)
				+ string.Format(CultureInfo.InvariantCulture, " alpha {0:0.##} order {1}", sprite.color.a, sprite.SortingOrder);
		if (obj.GetComponent<tk2dButton>() is tk2dButton button) text += button.enabled ? " button enabled" : " button disabled";
		if (obj.GetComponent<ParticleSystem>() is ParticleSystem particles) text += particles.isPlaying ? " particles playing" : " particles stopped";
		if (obj.GetComponent<AudioSource>() is AudioSource sound) text += sound.isPlaying ? " sound playing" : " sound stopped";
		return text;
	}
}
