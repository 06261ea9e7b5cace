// Stand-in for the game engine (UnityEngine): its value types, only the members the scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward => new Vector3 (0, 0, 1);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		/// <summary>
		/// Only the scalar-first product exists here; Unity also offers v * s and v / s.
		/// </summary>
		public static Vector3 operator * (float s, Vector3 v) => new Vector3 (s * v.x, s * v.y, s * v.z);

		internal static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		// Turns a vector by this (unit) rotation.
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var u = new Vector3 (q.x, q.y, q.z);
			var t = 2 * Vector3.Cross (u, v);
			return v + q.w * t + Vector3.Cross (u, t);
		}

		internal static Quaternion Inverse (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);

		internal Quaternion normalized {
			get {
				float n = MathF.Sqrt (x * x + y * y + z * z + w * w);
				return n == 0 ? identity : new Quaternion (x / n, y / n, z / n, w / n);
			}
		}

		// Degrees, applied as the engine does: z first, then x, then y.
		internal static Quaternion Euler (Vector3 e)
		{
			Quaternion Axis (float deg, float ax, float ay, float az)
			{
				float h = deg * MathF.PI / 360, s = MathF.Sin (h);
				return new Quaternion (ax * s, ay * s, az * s, MathF.Cos (h));
			}
			return Axis (e.y, 0, 1, 0) * Axis (e.x, 1, 0, 0) * Axis (e.z, 0, 0, 1);
		}

		// Angles in 0..360, the inverse of Euler.
		internal Vector3 eulerAngles {
			get {
				float Deg (float rad) => (rad * 180 / MathF.PI % 360 + 360) % 360;
				float sx = Math.Clamp (2 * (w * x - y * z), -1, 1);
				return new Vector3 (Deg (MathF.Asin (sx)),
					Deg (MathF.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
					Deg (MathF.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));
			}
		}
	}

	// Only translation, rotation and scale, all GUI.matrix is ever given.
	public struct Matrix4x4
	{
		internal Vector3 position, scale;
		internal Quaternion rotation;

		/// <summary>
		/// Keeps the three parts as given and builds no 4x4 elements, unlike Unity's TRS, whose
		/// result is a full matrix with readable entries.
		/// </summary>
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, rotation = q, scale = s };

		// From screen space back into the matrix's own space.
		internal Vector3 InversePoint (Vector3 p)
		{
			var v = Quaternion.Inverse (rotation) * (p - position);
			return new Vector3 (v.x / scale.x, v.y / scale.y, v.z / scale.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Contains (Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color green => new Color { g = 1, a = 1 };
	}
}
