// Stand-in for the Unity engine: time, input, logging, the application and coroutines, as Host runs them.
using System;
using System.Collections;

namespace UnityEngine
{
	/// <summary>Simulated time: a fixed step a frame, never the wall clock.</summary>
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	/// <summary>What the host gives: the pointer in screen pixels and a key held for one frame.</summary>
	public static class Input
	{
		internal static string heldKey;
		public static Vector3 mousePosition { get; set; }

		public static bool GetKey(string name)
		{
			return name == heldKey;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static bool fullScreen { get; set; }
	}

	public static class Cursor
	{
		public static bool visible { get; set; }
	}

	/// <summary>URLs opened and the quit are recorded and printed.</summary>
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string openedURL { get; private set; }
		public static bool quitRequested { get; private set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Host.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("open URL " + url);
		}

		public static void Quit()
		{
			quitRequested = true;
			Console.WriteLine("quit");
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>A routine that Host resumes each frame once its wait is over; it ends with its behaviour.</summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		int resumeFrame;
		float resumeTime;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready { get { return Host.frameCount >= resumeFrame && Time.time >= resumeTime; } }

		internal void Step()
		{
			bool more;
			try
			{
				more = routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log(e.GetType().Name + " in " + owner.GetType().Name + " coroutine: " + e.Message);
				more = false;
			}
			if (!more)
			{
				Host.coroutines.Remove(this);
				return;
			}
			resumeFrame = Host.frameCount + 1;
			resumeTime = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
		}
	}
}
