// Stands in for Unity's Vector2, Vector3, Quaternion and Color; it is not Unity.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero {
			get { return new Vector2 (0, 0); }
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one {
			get { return new Vector3 (1, 1, 1); }
		}

		public static Vector3 forward {
			get { return new Vector3 (0, 0, 1); }
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator - (Vector3 a)
		{
			return new Vector3 (-a.x, -a.y, -a.z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0, 0, 0, 1); }
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		/// <summary>
		/// As in Unity, z turns first, then x, then y; degrees.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return axis (0, 1, 0, y) * axis (1, 0, 0, x) * axis (0, 0, 1, z);
		}

		static Quaternion axis (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		/// <summary>
		/// The 2D case the hands use: forward along z, so the rotation is the turn about z that
		/// brings the y axis onto up.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			// The forward argument is ignored here, unlike Unity, whose LookRotation builds the
			// rotation from both forward and upwards.
			return Euler (0, 0, (float)(Math.Atan2 (-upwards.x, upwards.y) * 180 / Math.PI));
		}

		/// <summary>
		/// Each angle in 0-360.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				double m12 = 2 * (y * z - w * x);
				double m02 = 2 * (x * z + w * y);
				double m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z);
				double m11 = 1 - 2 * (x * x + z * z);
				return new Vector3 (degrees (Math.Asin (Math.Clamp (-m12, -1, 1))), degrees (Math.Atan2 (m02, m22)), degrees (Math.Atan2 (m10, m11)));
			}
		}

		static float degrees (double radians)
		{
			float d = (float)(radians * 180 / Math.PI);
			d = d < 0 ? d + 360 : d;
			return d >= 360 ? d - 360 : d;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
