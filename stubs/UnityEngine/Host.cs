// Stand-in for the Unity engine: its player loop, as the host program drives it. The host registers one
// builder per level, runs frames and delivers presses, drags, releases and keys.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		public const float frameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		internal static int levelToLoad = -1;
		internal static int frameCount;
		static GameObject pressed;

		public static void Register(int level, Action builder)
		{
			builders[level] = builder;
		}

		/// <summary>One frame: the drag event, Start then Update of each enabled behaviour, coroutines,
		/// then the destroys and the level load of the frame.</summary>
		public static void Frame()
		{
			frameCount++;
			Time.time = frameCount * frameTime;
			Time.deltaTime = frameTime;
			pressed?.SendMessage("OnMouseDrag");
			List<MonoBehaviour> behaviours = Behaviours();
			Start(behaviours);
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled && behaviour.started && !behaviour.destroyed) behaviour.Call("Update", null);
			foreach (Coroutine coroutine in coroutines.ToArray())
				if (coroutine.owner.destroyed) coroutines.Remove(coroutine);
				else if (coroutine.Ready) coroutine.Step();
			EndFrame();
			Input.heldKey = null;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(obj => obj.components).OfType<MonoBehaviour>().ToList();
		}

		static void Start(List<MonoBehaviour> behaviours)
		{
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.enabled && !behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start", null);
				}
		}

		static void EndFrame()
		{
			while (doomed.Count > 0)
			{
				Object[] batch = doomed.ToArray();
				doomed.Clear();
				foreach (Object obj in batch) Remove(obj);
			}
			if (levelToLoad < 0) return;
			int level = levelToLoad;
			levelToLoad = -1;
			pressed = null;
			foreach (GameObject root in objects.Where(obj => obj.transform.parent == null && !obj.kept).ToList()) Remove(root);
			Application.loadedLevel = level;
			if (!builders.TryGetValue(level, out Action build)) return;
			build();
			// The new level's scripts start before the host's next input, as in Unity's first frame of a scene.
			Start(Behaviours());
		}

		static void Remove(Object target)
		{
			if (target is GameObject obj)
			{
				if (!objects.Remove(obj)) return;
				foreach (Transform child in obj.transform.children.ToArray()) Remove(child.gameObject);
				obj.transform.parent?.children.Remove(obj.transform);
				foreach (Component component in obj.components.ToArray()) Remove(component);
			}
			else if (target is Component component && !component.destroyed)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				if (component is MonoBehaviour behaviour && behaviour.enabled) behaviour.Call("OnDisable", null);
			}
		}

		/// <summary>Whether the main camera sees the object: in its view, at a scale that is not zero.</summary>
		public static bool Sees(GameObject obj)
		{
			for (Transform t = obj.transform; t != null; t = t.parent)
				if (t.localScale.x == 0 || t.localScale.y == 0) return false;
			Camera camera = Camera.main;
			return camera != null && camera.Sees(obj.transform.position);
		}

		/// <summary>A mouse press on the object: only one with a collider that can be seen takes it.</summary>
		public static bool Press(GameObject obj)
		{
			if (obj.GetComponent<BoxCollider>() == null || !Sees(obj)) return false;
			Input.mousePosition = Camera.main.WorldToScreenPoint(obj.transform.position);
			pressed = obj;
			obj.SendMessage("OnMouseDown");
			return true;
		}

		public static void Release()
		{
			GameObject obj = pressed;
			pressed = null;
			obj?.SendMessage("OnMouseUp");
		}

		/// <summary>Holds the key through the next frame.</summary>
		public static void HoldKey(string name)
		{
			Input.heldKey = name;
		}
	}
}
