// Stand-in for the Unity engine: the built-in components the game's scripts use. Nothing is drawn, played
// or simulated; each keeps the state that the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>One fixed orthographic view around the camera: 1280 by 720 pixels at 100 pixels a unit.</summary>
	public class Camera : Behaviour
	{
		const float width = 1280, height = 720, pixelsPerUnit = 100;

		public static Camera main
		{
			get
			{
				GameObject holder = Host.objects.Find(obj => obj.GetComponent<Camera>() != null);
				return holder?.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - width / 2) / pixelsPerUnit, eye.y + (position.y - height / 2) / pixelsPerUnit, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) * pixelsPerUnit + width / 2, (position.y - eye.y) * pixelsPerUnit + height / 2, 0);
		}

		internal bool Sees(Vector3 position)
		{
			Vector3 screen = WorldToScreenPoint(position);
			return screen.x >= 0 && screen.x <= width && screen.y >= 0 && screen.y <= height;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material sharedMaterial = new Material();
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string name)
		{
			offsets.TryGetValue(name, out Vector2 offset);
			return offset;
		}

		public void SetTextureOffset(string name, Vector2 offset)
		{
			offsets[name] = offset;
		}
	}

	/// <summary>Comes with its renderer, as in Unity.</summary>
	[RequireComponent(typeof(Renderer))]
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class BoxCollider : Component
	{
	}

	/// <summary>Handed to OnTriggerEnter2D by the host when one object enters another's trigger; no physics is run.</summary>
	public class Collider2D : Component
	{
	}
}
