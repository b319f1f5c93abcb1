// Plain stand-in for the Unity engine, not Unity itself: the player loop that a host program drives.
// It loads scenes through the host's builders, runs frames, takes input and contacts from the host,
// and tells what the screen shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 1 / 60f;
		public static TextWriter Out = Console.Out;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Texture image, Rect rect, float alpha)> drawn = new List<(Texture, Rect, float)>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<MonoBehaviour> waking = new List<MonoBehaviour>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static (string name, Action build)[] scenes;
		static bool loading;
		static int frame, pending = -1;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator it;
			public int frame;
			public double at;
			public bool done;
		}

		/// <summary>Starts the program afresh on a screen of that size and loads the first scene.</summary>
		public static void Boot(int width, int height, int first, params (string name, Action build)[] list)
		{
			foreach (var g in objects.ToArray()) Destroy(g);
			routines.Clear();
			waking.Clear();
			PlayerPrefs.floats.Clear();
			Time.now = 0;
			Time.timeScale = 1;
			Input.Clear();
			scenes = list;
			Screen.width = width;
			Screen.height = height;
			Load(first);
		}

		/// <summary>Keeps an object and its children out of the scene, as a prefab: not found, not updated.</summary>
		public static void Prefab(GameObject g)
		{
			objects.Remove(g);
			g.inScene = false;
			foreach (var t in g.transform.children) Prefab(t.gameObject);
		}

		public static void SetInput(bool key, bool mouse, params Touch[] touches)
		{
			Input.key = key;
			Input.mouse = mouse;
			Input.touches = touches;
		}

		/// <summary>
		/// One frame: time, Start (in the order the scripts woke), FixedUpdate and physics, Update, coroutines,
		/// OnGUI, a pending scene load.
		/// </summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.now += Time.deltaTime;
			waking.RemoveAll(m => m.destroyed);
			foreach (var m in waking.ToArray())
				if (m.enabled && m.gameObject.activeInHierarchy)
				{
					waking.Remove(m);
					m.started = true;
					Send(m, "Start");
				}
			if (Time.deltaTime > 0)
			{
				Each("FixedUpdate");
				foreach (var g in objects.ToArray())
					if (g.activeInHierarchy) g.GetComponent<Rigidbody2D>()?.Step(Time.deltaTime);
			}
			Each("Update");
			foreach (var r in routines.ToArray())
				if (!r.done && frame > r.frame && Time.now + 1e-6 >= r.at) Advance(r);
			routines.RemoveAll(r => r.done);
			drawn.Clear();
			GUI.color = Color.white;
			Each("OnGUI");
			if (pending >= 0) Load(pending);
			Input.Clear();
		}

		/// <summary>A contact: the first active object of that name meets a collider on an object with that tag.</summary>
		public static void Hit(string name, string tag)
		{
			var g = GameObject.Find(name);
			if (g == null || g.GetComponent<Collider2D>() is Collider2D own && !own.enabled) return;
			var other = new GameObject(tag) { tag = tag };
			Prefab(other);
			var collider = other.AddComponent<BoxCollider2D>();
			foreach (var c in g.comps.ToArray())
				if (c is MonoBehaviour m) Send(m, "OnTriggerEnter2D", collider);
		}

		/// <summary>A UI button click: onclick on the object's scripts, while it and the Canvas above it are on.</summary>
		public static void Press(string name, object argument)
		{
			var g = GameObject.Find(name);
			if (g == null) return;
			for (var t = g.transform; t != null; t = t.parent)
				if (t.GetComponent<Canvas>() is Canvas c && !c.enabled) return;
			foreach (var c in g.comps.ToArray())
				if (c is MonoBehaviour m) Send(m, "onclick", argument);
		}

		/// <summary>One line for each active object, then one for each texture that OnGUI drew in the last frame.</summary>
		public static IEnumerable<string> Show()
		{
			foreach (var g in objects.ToArray())
				if (g.activeInHierarchy) yield return Describe(g);
			foreach (var d in drawn)
				yield return $"gui {d.image.name} ({F(d.rect.x)}, {F(d.rect.y)}, {F(d.rect.width)}, {F(d.rect.height)}) alpha {F(d.alpha)}";
		}

		static string Describe(GameObject g)
		{
			var t = g.transform;
			var s = g.name + " " + V(t.position);
			if (t.localScale != Vector3.one) s += " scale " + V(t.localScale);
			var turn = Math.IEEERemainder(Math.Atan2(t.rotation.z, t.rotation.w) * 360 / Math.PI, 360);
			if (Math.Abs(turn) > 0.005) s += " rot " + F((float)turn);
			foreach (var c in g.comps)
				s += c switch
				{
					UI.Text x => $" text \"{x.text}\" {On(x.enabled)}",
					UI.Image x => " image " + On(x.enabled),
					Canvas x => " canvas " + On(x.enabled),
					AudioSource x => " sound " + On(x.isPlaying),
					Animator x => string.Concat(x.values.Select(p => $" {p.Key}={p.Value}")),
					Rigidbody2D x => $" vel {V(x.velocity)} gravity {F(x.gravityScale)}",
					Collider2D x => x.enabled ? "" : " collider off",
					Camera x => " size " + F(x.orthographicSize),
					Renderer x => (x is SpriteRenderer { sprite: not null } r ? " sprite " + r.sprite.name : "")
						+ (x is MeshRenderer ? $" offset {V(x.material.GetTextureOffset("_MainTex"))} tiling {V(x.material.mainTextureScale)}" : "")
						+ (x.sortingLayerName == "Default" ? "" : $" layer {x.sortingLayerName} {x.sortingOrder}"),
					_ => ""
				};
			return s;
		}

		static string On(bool on) => on ? "on" : "off";
		static string F(float v) => (Math.Abs(v) < 0.005f ? 0 : v).ToString("0.##", CultureInfo.InvariantCulture);
		static string V(Vector3 v) => $"({F(v.x)}, {F(v.y)}, {F(v.z)})";
		static string V(Vector2 v) => $"({F(v.x)}, {F(v.y)})";

		internal static void LoadScene(int index) => pending = index;
		internal static void LoadScene(string name) => pending = Array.FindIndex(scenes, s => s.name == name);

		/// <summary>Destroys what DontDestroyOnLoad does not keep, builds the scene, then wakes it in creation order.</summary>
		static void Load(int index)
		{
			pending = -1;
			foreach (var g in objects.ToArray())
				if (g.transform.parent == null && !g.kept) Destroy(g);
			loading = true;
			scenes[index].build();
			loading = false;
			foreach (var g in objects.ToArray()) Wake(g);
			Out.WriteLine("scene " + index);
		}

		/// <summary>Takes the object and its children out of the scene; the scripts that woke get OnDestroy first.</summary>
		internal static void Destroy(GameObject g)
		{
			if (g.destroyed) return;
			foreach (var t in g.transform.children.ToArray()) Destroy(t.gameObject);
			g.transform.parent = null;
			objects.Remove(g);
			foreach (var c in g.comps.ToArray())
				if (c is MonoBehaviour m && m.awoke) Send(m, "OnDestroy");
			g.destroyed = true;
			foreach (var c in g.comps) c.destroyed = true;
			Stop();
		}

		/// <summary>Awake, once, for each script of an active scene object and its children; held back while a scene is built.</summary>
		internal static void Wake(GameObject g)
		{
			if (loading || !g.inScene || !g.activeInHierarchy) return;
			foreach (var c in g.comps.ToArray())
				if (c is MonoBehaviour m && !m.awoke)
				{
					m.awoke = true;
					waking.Add(m);
					Send(m, "Awake");
				}
			foreach (var t in g.transform.children.ToArray()) Wake(t.gameObject);
		}

		static void Each(string message)
		{
			foreach (var g in objects.ToArray())
				foreach (var c in g.comps.ToArray())
					if (c is MonoBehaviour m && m.started && m.enabled && !m.destroyed && g.activeInHierarchy)
						Send(m, message);
		}

		internal static void Send(MonoBehaviour m, string message, params object[] args)
		{
			if (!methods.TryGetValue((m.GetType(), message), out var method))
				methods[(m.GetType(), message)] = method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(m, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator it)
		{
			var r = new Routine { owner = owner, it = it };
			routines.Add(r);
			Advance(r);
		}

		static void Advance(Routine r)
		{
			if (!r.it.MoveNext())
			{
				r.done = true;
				return;
			}
			r.frame = frame;
			r.at = Time.now + (r.it.Current is WaitForSeconds w ? w.seconds : 0);
		}

		/// <summary>As in Unity, coroutines end when their object is deactivated or destroyed.</summary>
		internal static void Stop()
		{
			foreach (var r in routines)
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) r.done = true;
		}
	}
}
