// Plain stand-in for the Unity engine, not Unity itself: the built-in components, with only the members
// that the game, the example and the tests call. Textures and sprites are blank placeholders with a name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1, drag, mass = 1;
		public bool freezeRotation;
		Vector2 force;

		/// <summary>The transform's x and y.</summary>
		public Vector2 position
		{
			get => transform.position;
			set => transform.position = new Vector3(value.x, value.y, transform.position.z);
		}

		public void AddForce(Vector2 force) => this.force += force;

		/// <summary>One physics step: gravity and the forces added since the last step, drag, then motion.</summary>
		internal void Step(float dt)
		{
			velocity += (new Vector2(0, -9.81f) * gravityScale + force / mass) * dt;
			velocity *= 1 / (1 + dt * drag);
			force = Vector2.zero;
			position += velocity * dt;
		}
	}

	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
	public class Collider : Component { }

	public class Renderer : Component
	{
		public Material material = new Material();
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 mainTextureScale = Vector2.one;
		public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var v) ? v : Vector2.zero;
		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
	}

	public class Sprite : Object { }
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5;

		/// <summary>The camera on the active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				var g = Host.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy);
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		/// <summary>Screen pixels from the bottom left, for an orthographic camera; z is the depth from the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var d = position - transform.position;
			float pixels = Screen.height / (2 * orthographicSize);
			return new Vector3(d.x * pixels + Screen.width / 2f, d.y * pixels + Screen.height / 2f, d.z);
		}
	}

	public class Animator : Behaviour
	{
		internal readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		public void SetInteger(string name, int value) => values[name] = value;
	}

	/// <summary>Plays while enabled when it plays on awake, or once Play is called.</summary>
	public class AudioSource : Behaviour
	{
		public bool loop, playOnAwake = true;
		bool played;
		public bool isPlaying => enabled && (playOnAwake || played);
		public void Play() => played = true;
	}

	public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour { }
}
