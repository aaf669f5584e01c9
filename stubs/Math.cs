// Stand-in for Unity's math types (Vector2, Vector3, Quaternion, Color, Mathf): only what the
// scripts, the example and the tests call. A Quaternion here holds its Euler angles. Not Unity's code.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2 (0, 0);
		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);
		public static Vector2 operator * (Vector2 a, float d) => new Vector2 (a.x * d, a.y * d);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => (float)Math.Sqrt (sqrMagnitude);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp (t, 0, 1);
	}

	public struct Quaternion
	{
		Vector3 euler;
		public static Quaternion identity => new Quaternion ();
		public static Quaternion Euler (float x, float y, float z) => new Quaternion { euler = new Vector3 (Wrap (x), Wrap (y), Wrap (z)) };
		/// <summary>
		/// This gives back the wrapped angles as they were set, while Unity derives them from the
		/// rotation, so Euler(100, 0, 0) there reports the equal rotation (80, 180, 180).
		/// </summary>
		public Vector3 eulerAngles => euler;
		static float Wrap (float angle) => (angle % 360 + 360) % 360;

		/// <summary>Rotates about z, then x, then y, as Unity's Euler order does.</summary>
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			double z = q.euler.z * Math.PI / 180, x = q.euler.x * Math.PI / 180, y = q.euler.y * Math.PI / 180;
			v = new Vector3 ((float)(v.x * Math.Cos (z) - v.y * Math.Sin (z)), (float)(v.x * Math.Sin (z) + v.y * Math.Cos (z)), v.z);
			v = new Vector3 (v.x, (float)(v.y * Math.Cos (x) - v.z * Math.Sin (x)), (float)(v.y * Math.Sin (x) + v.z * Math.Cos (x)));
			return new Vector3 ((float)(v.x * Math.Cos (y) + v.z * Math.Sin (y)), v.y, (float)(-v.x * Math.Sin (y) + v.z * Math.Cos (y)));
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color (1, 1, 1);
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Lerp (float a, float b, float t) => a + (b - a) * Clamp (t, 0, 1);
	}
}
