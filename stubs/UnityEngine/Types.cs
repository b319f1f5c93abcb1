// Plain stand-in for the Unity engine, not Unity itself: value types and static services, with only the
// members that the game, the example and the tests call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Only button 0 can report a press in this stub; Unity also reports buttons 1 and 2.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 one => new Vector2(1, 1);
		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 down => new Vector2(0, -1);
		public static Vector2 right => new Vector2(1, 0);
		public static Vector2 left => new Vector2(-1, 0);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
		public static bool operator ==(Vector2 a, Vector2 b) => (Vector3)a == (Vector3)b;
		public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		// As in Unity, vectors closer than 1e-5 compare equal.
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		/// <summary>Moves at most maxDistanceDelta towards target, landing on it when that is closer.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>Turns about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler(float x, float y, float z) => Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1);

		static Quaternion Turn(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum RigidbodyConstraints { None }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Mathf
	{
		public static float Cos(float f) => (float)Math.Cos(f);
		public static float Abs(float f) => Math.Abs(f);
		public static float Ceil(float f) => (float)Math.Ceiling(f);
		public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static float Min(float a, float b) => Math.Min(a, b);
		public static float Max(float a, float b) => Math.Max(a, b);
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();
		/// <summary>
		/// NextDouble stays below 1, so maxInclusive comes back only through float rounding, while
		/// Unity's float Range includes its maximum.
		/// </summary>
		public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)rng.NextDouble() * (maxInclusive - minInclusive);
		public static int Range(int minInclusive, int maxExclusive) => maxExclusive > minInclusive ? rng.Next(minInclusive, maxExclusive) : minInclusive;
	}

	public static class Time
	{
		internal static double now;
		public static float deltaTime { get; internal set; }
		public static float time => (float)now;
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	/// <summary>What the host hands in for one frame.</summary>
	public static class Input
	{
		internal static bool key, mouse;
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static bool anyKeyDown => key;
		/// <summary>
		/// Only button 0 can report a press in this stub; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouse;
		internal static void Clear() => Host.SetInput(false, false);
	}

	/// <summary>Draws nothing: the host reads what was drawn in the last frame.</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static void DrawTexture(Rect position, Texture image) => Host.drawn.Add((image, position, color.a));
		/// <summary>
		/// scaleMode and alphaBlend are ignored and the call is recorded like the plain overload,
		/// while Unity fits the image to the rectangle according to scaleMode.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => DrawTexture(position, image);
	}

	/// <summary>Kept while the program runs.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary, so they are lost when the process ends, unlike
		/// Unity, which stores them between runs.
		/// </summary>
		internal static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public static float GetFloat(string key) => floats.TryGetValue(key, out var v) ? v : 0;
		public static void SetFloat(string key, float value) => floats[key] = value;
	}

	public static class Application
	{
		/// <summary>
		/// Prints the URL to the host's output instead of opening it, as Unity does.
		/// </summary>
		public static void OpenURL(string url) => Host.Out.WriteLine("open URL " + url);
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>A load takes effect at the end of the frame.</summary>
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) => Host.LoadScene(sceneBuildIndex);
		public static void LoadScene(string sceneName) => Host.LoadScene(sceneName);
	}
}
