// Stand-in for the Unity engine's value types and static services: Vector2, Vector3,
// Quaternion (rotation about z only, as the game's 2D UI needs), Rect, Color, Mathf, Random,
// Time, Screen, Input and Debug.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float) Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return t >= 1 ? b : a + (b - a) * Math.Max (t, 0); }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }

		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }

		public override string ToString () { return "(" + x + ", " + y + ")"; }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion (); } }

		public static Quaternion Euler (float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3 (x, y, z) }; }

		/// <summary>Turns the vector about z by this rotation's z angle.</summary>
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			// The x and y angles are ignored here, unlike Unity, which turns the vector about all
			// three axes.
			double a = q.eulerAngles.z * Math.PI / 180;
			return new Vector3 ((float) (v.x * Math.Cos (a) - v.y * Math.Sin (a)), (float) (v.x * Math.Sin (a) + v.y * Math.Cos (a)), v.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public static bool operator == (Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator != (Rect a, Rect b) { return !(a == b); }
		public override bool Equals (object other) { return other is Rect r && r == this; }
		public override int GetHashCode () { return HashCode.Combine (x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color green { get { return new Color (0, 1, 0); } }

		public override string ToString () { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public static class Mathf
	{
		public static float Sin (float f) { return (float) Math.Sin (f); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		/// <summary>A whole number from min up to, but not including, max.</summary>
		public static int Range (int min, int max) { return generator.Next (min, max); }
	}

	public static class Time
	{
		public static float time { get { return (float) Engine.now; } }
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float fixedDeltaTime = 0.02f;
	}

	/// <summary>The screen's size, set by the host.</summary>
	public static class Screen
	{
		/// <summary>
		/// This is a fixed starting size that any code may overwrite, unlike Unity, where the size
		/// is read from the display.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
	}

	/// <summary>The pointer, moved by the host as a player's finger would.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Debug
	{
		/// <summary>
		/// This writes to standard output, unlike Unity, which sends the message to its own console
		/// and log.
		/// </summary>
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
