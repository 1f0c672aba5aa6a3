// Stand-in for Unity's engine (UnityEngine): vectors, rotations and small maths. The rotation work is
// handed on to System.Numerics; Unity's Euler order is Z, then X, then Y.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3 (0, 0, 0);

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal Vector3 (System.Numerics.Vector3 v) : this (v.X, v.Y, v.Z) {
		}

		internal System.Numerics.Vector3 numerics { get { return new System.Numerics.Vector3 (x, y, z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString () {
			return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion {
		System.Numerics.Quaternion q;
		const float Deg = MathF.PI / 180;

		Quaternion (System.Numerics.Quaternion q) {
			this.q = q;
		}

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion (System.Numerics.Quaternion.CreateFromYawPitchRoll (y * Deg, x * Deg, z * Deg));
		}

		// Each angle in 0..360.
		public Vector3 eulerAngles {
			get {
				float x = MathF.Asin (Math.Clamp (2 * (q.W * q.X - q.Y * q.Z), -1, 1));
				float y = MathF.Atan2 (2 * (q.X * q.Z + q.W * q.Y), 1 - 2 * (q.X * q.X + q.Y * q.Y));
				float z = MathF.Atan2 (2 * (q.X * q.Y + q.W * q.Z), 1 - 2 * (q.X * q.X + q.Z * q.Z));
				return new Vector3 (Degrees (x), Degrees (y), Degrees (z));
			}
		}

		static float Degrees (float radians) {
			return (radians / Deg + 360) % 360;
		}

		// Turned to look along forward, with the world's up kept up.
		public static Quaternion LookRotation (Vector3 forward) {
			float flat = MathF.Sqrt (forward.x * forward.x + forward.z * forward.z);
			return Euler (-MathF.Atan2 (forward.y, flat) / Deg, MathF.Atan2 (forward.x, forward.z) / Deg, 0);
		}

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			return new Quaternion (System.Numerics.Quaternion.Lerp (a.q, b.q, Mathf.Clamp (t, 0, 1)));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion (a.q * b.q); }
		public static Vector3 operator * (Quaternion rotation, Vector3 v) { return new Vector3 (System.Numerics.Vector3.Transform (v.numerics, rotation.q)); }
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;

		public static float Clamp (float value, float min, float max) {
			// Math.Clamp throws when min is greater than max, unlike Unity's Mathf.Clamp, which
			// clamps without checking its bounds.
			return Math.Clamp (value, min, max);
		}
	}

	// GUI rects count from the top left.
	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return string.Format ("({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		// max is exclusive.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}
}
