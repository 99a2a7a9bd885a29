// Plain stand-in for the Unity engine (not rebuilt): objects, components and scripts, with only the
// members that the game's scripts, the player and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal bool doomed;

		/// <summary>
		/// The object is taken away at the end of the frame; a destroyed script gets no more messages.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj != null && !obj.doomed) {
				obj.doomed = true;
				Engine.doomed.Add (obj);
			}
		}

		internal virtual void Remove ()
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal override void Remove ()
		{
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();

		internal bool started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		internal override void Remove ()
		{
			if (gameObject.components.Remove (this) && enabled) {
				Run ("OnDisable");
			}
		}

		/// <summary>
		/// Calls the script's method of that name, private or public, unless the script or its object
		/// is destroyed.
		/// </summary>
		internal void Call (string method, params object[] args)
		{
			if (!doomed && !gameObject.doomed) {
				Run (method, args);
			}
		}

		/// <summary>
		/// A script's exception is logged and the frame goes on, as in Unity.
		/// </summary>
		void Run (string method, params object[] args)
		{
			(Type, string, int) key = (GetType (), method, args.Length);
			if (!methods.TryGetValue (key, out MethodInfo found)) {
				found = GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault (m => m.Name == method && m.GetParameters ().Length == args.Length);
				methods [key] = found;
			}
			try {
				found?.Invoke (found.IsStatic ? null : this, args);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + GetType ().Name + "." + method + ")");
			}
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();

		public string tag = "Untagged";

		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		/// <summary>
		/// Finds an object of the level by name; one destroyed earlier in the frame is still found.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (gameObject => gameObject.name == name);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent> ()) {
				if (components.All (component => !required.type.IsInstanceOfType (component))) {
					AddComponent (required.type);
				}
			}
			Component added = (Component)Activator.CreateInstance (type, true);
			added.gameObject = this;
			components.Add (added);
			return added;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public void SendMessage (string methodName)
		{
			Message (methodName);
		}

		public void SendMessage (string methodName, object value)
		{
			Message (methodName, value);
		}

		internal void Message (string method, params object[] args)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				script.Call (method, args);
			}
		}

		/// <summary>
		/// The object goes with its children; each of their scripts gets OnDisable.
		/// </summary>
		internal override void Remove ()
		{
			if (!Engine.objects.Remove (this)) {
				return;
			}
			doomed = true;
			foreach (Transform child in transform.children.ToList ()) {
				child.gameObject.Remove ();
			}
			transform.parent?.children.Remove (transform);
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				script.Remove ();
			}
		}
	}
}
