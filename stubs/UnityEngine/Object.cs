// Plain stand-in for the Unity engine, not Unity itself: objects, components, scripts and coroutines,
// with only the members that the game, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		static bool Gone(Object o) => o is null || o.destroyed;
		public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Gone(o);

		internal void Alive()
		{
			if (destroyed) throw new MissingReferenceException("The object " + name + " has been destroyed but you are still trying to access it.");
		}

		/// <summary>
		/// Copies the whole hierarchy, component by component and field by field; references to objects
		/// inside the copied hierarchy are pointed at their copies.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var map = new Dictionary<Object, Object>();
			var source = original as GameObject ?? (original as Component).gameObject;
			var copy = Copy(source, null, map);
			foreach (var c in map.Values)
				if (c is Component k && !(k is Transform)) Remap(k, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.rotation = rotation;
			Host.Wake(copy);
			return (T)map[original];
		}

		static GameObject Copy(GameObject o, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(o.name) { tag = o.tag, self = o.self };
			var t = g.transform;
			t.parent = parent;
			t.localPosition = o.transform.localPosition;
			t.localScale = o.transform.localScale;
			t.rotation = o.transform.rotation;
			map[o] = g;
			map[o.transform] = t;
			foreach (var c in o.comps)
				if (!(c is Transform))
				{
					var k = (Component)c.MemberwiseClone();
					k.go = g;
					if (k is MonoBehaviour m) m.awoke = m.started = false;
					g.comps.Add(k);
					map[c] = k;
				}
			foreach (var child in o.transform.children) Copy(child.gameObject, t, map);
			return g;
		}

		static void Remap(Component k, Dictionary<Object, Object> map)
		{
			for (var t = k.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.GetValue(k) is Object v && map.TryGetValue(v, out var n)) f.SetValue(k, n);
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject g) Host.Destroy(g);
			else if (obj is Component c) { c.go.comps.Remove(c); c.destroyed = true; }
		}

		public static void DontDestroyOnLoad(Object target) => (target as GameObject ?? (target as Component).gameObject).kept = true;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; }
		internal readonly List<Component> comps = new List<Component>();
		internal bool self = true, inScene = true, kept;

		/// <summary>A new object joins the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { go = this };
			comps.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeSelf => self;
		public bool activeInHierarchy => self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			Alive();
			self = value;
			if (value) Host.Wake(this);
			else Host.Stop();
		}

		/// <summary>Finds an active object of the scene by name.</summary>
		public static GameObject Find(string name) => Host.objects.Find(g => g.name == name && g.activeInHierarchy);

		public T GetComponent<T>()
		{
			foreach (var c in comps)
				if (c is T t) return t;
			return default;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { go = this };
			comps.Add(c);
			Host.Wake(this);
			return c;
		}

		/// <summary>Calls the method of that name on every script of this object that has one.</summary>
		public void SendMessage(string methodName)
		{
			foreach (var c in comps.ToArray())
				if (c is MonoBehaviour m) Host.Send(m, methodName);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag => go.tag;
		public T GetComponent<T>() => go.GetComponent<T>();
	}

	/// <summary>Positions are offsets from the parent's position; the parent's turn and scale are not applied.</summary>
	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get => up == null ? localPosition : up.position + localPosition;
			set => localPosition = up == null ? value : value - up.position;
		}

		public Transform parent
		{
			get => up;
			set
			{
				up?.children.Remove(this);
				up = value;
				value?.children.Add(this);
			}
		}

		public void Translate(Vector3 translation) => position += translation;
		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation *= Quaternion.Euler(xAngle, yAngle, zAngle);
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get => on;
			set { Alive(); on = value; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoke, started;

		public static void print(object message) => Host.Out.WriteLine(message);

		/// <summary>Runs the routine to its first yield; as in Unity, nothing starts on an inactive object.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Alive();
			if (!gameObject.activeInHierarchy) return null;
			Host.StartRoutine(this, routine);
			return new Coroutine();
		}
	}

	public sealed class Coroutine { }

	/// <summary>Resumes the coroutine once that many seconds of scaled time have passed.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
