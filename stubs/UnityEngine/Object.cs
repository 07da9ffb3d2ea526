// Stand-in for the Unity engine (UnityEngine): only what the game's scripts call, run frame by frame by Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame; null does nothing.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Host.doomed.Add(obj);
		}

		/// <summary>Keeps a root object, with its children, through Application.LoadLevel.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject obj = target as GameObject ?? ((Component)target).gameObject;
			if (obj.transform.parent == null) obj.kept = true;
			else Debug.Log("DontDestroyOnLoad ignored: " + obj.name + " is not a root object");
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		/// <summary>A live object by name; one destroyed in this frame is found until the frame ends.</summary>
		public static GameObject Find(string name)
		{
			return Host.objects.Find(obj => obj.name == name);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Exists(required.type.IsInstanceOfType)) AddComponent(required.type);
			// As in Unity, a class with no parameterless constructor is created with default field values.
			bool plain = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
			Component component = (Component)(plain ? Activator.CreateInstance(type, true) : RuntimeHelpers.GetUninitializedObject(type));
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Calls the named method, with no argument or one, on every behaviour of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (string.IsNullOrEmpty(methodName)) return;
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour behaviour) behaviour.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool destroyed;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		// Kept as "disabled" so that a component created without its initializers starts enabled.
		bool disabled;

		/// <summary>Disabling a behaviour calls its OnDisable.</summary>
		public bool enabled
		{
			get { return !disabled; }
			set
			{
				bool was = !disabled;
				disabled = !value;
				if (was && !value && this is MonoBehaviour behaviour) behaviour.Call("OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal bool started;

		/// <summary>Runs the routine to its first yield; Host runs the rest.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			Host.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		/// <summary>Calls a method of the script by name, public or not, static or not, as Unity's messages do.
		/// An exception is printed and the game goes on, as in Unity.</summary>
		internal void Call(string methodName, object value)
		{
			MethodInfo method = Method(GetType(), methodName);
			if (method == null) return;
			try
			{
				method.Invoke(method.IsStatic ? null : this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + " in " + GetType().Name + "." + methodName + ": " + e.InnerException.Message);
			}
		}

		static MethodInfo Method(Type type, string methodName)
		{
			if (methods.TryGetValue((type, methodName), out MethodInfo found)) return found;
			const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = Array.Find(t.GetMethods(flags), m => m.Name == methodName && m.GetParameters().Length <= 1);
			return methods[(type, methodName)] = found;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}
}
