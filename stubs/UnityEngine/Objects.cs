// Stand-in for the Unity engine, not the engine itself: its objects, components and frame loop,
// only as far as the scripts use them, in the engine's order of calls. Engine is the host's side.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object reads as false, as the engine's are.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static void Destroy(Object obj) { if (obj != null) obj.destroyed = true; }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			// Each yield here is a WWW, and a WWW is done when made, so the routine runs to its end.
			while (routine.MoveNext()) { }
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invoke { target = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			bool wasActive = active;
			active = value;
			if (value && !wasActive)
				foreach (Component c in components.ToArray())
					if (active) Wake(c);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (active) Wake(c);
			return c;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName, value);
		}

		// Awake once, then OnEnable unless Awake has deactivated the object.
		void Wake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			if (!b.awoken)
			{
				b.awoken = true;
				Engine.Call(b, "Awake");
			}
			if (active && b.enabled) Engine.Call(b, "OnEnable");
		}
	}

	/// <summary>
	/// The host's side of the stand-in: the scene's objects, the frame call and the pending
	/// InvokeRepeating calls.
	/// </summary>
	public static class Engine
	{
		internal class Invoke
		{
			public MonoBehaviour target;
			public string method;
			public float next, rate;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invoke> invokes = new List<Invoke>();

		/// <summary>Drops every object and pending invoke, as loading another scene does.</summary>
		public static void NewScene()
		{
			objects.Clear();
			invokes.Clear();
		}

		/// <summary>
		/// One frame: Start once before a behaviour's first Update, then Update and LateUpdate on
		/// active, enabled behaviours, then the invokes that are due, on inactive objects too.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour b && go.activeSelf && b.enabled) live.Add(b);
			foreach (MonoBehaviour b in live)
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (string step in new[] { "Update", "LateUpdate" })
				foreach (MonoBehaviour b in live)
					if (b.gameObject.activeSelf && b.enabled) Call(b, step);
			foreach (Invoke i in invokes.ToArray())
				if (Time.time >= i.next)
				{
					i.next += i.rate;
					Call(i.target, i.method);
				}
		}

		// Calls a method by name, private ones too, as the engine calls its messages.
		internal static void Call(object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}
	}
}
