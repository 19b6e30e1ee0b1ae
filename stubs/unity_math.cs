// Stand-in for the Unity engine's math (UnityEngine): vectors, rotations in Unity's Euler order,
// Mathf and Random. Only the members that src/ and example/ call.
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
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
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

		public static Quaternion identity
		{
			get { return new Quaternion (0f, 0f, 0f, 1f); }
		}

		/// <summary>
		/// Turns z degrees about the z axis, then x about the x axis, then y about the y axis.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return axis (0, y) * axis (1, x) * axis (2, z);
		}

		static Quaternion axis (int yxz, float degrees)
		{
			double half = degrees * Math.PI / 360.0;
			float s = (float) Math.Sin (half);
			float c = (float) Math.Cos (half);
			return yxz == 0 ? new Quaternion (0f, s, 0f, c) : yxz == 1 ? new Quaternion (s, 0f, 0f, c) : new Quaternion (0f, 0f, s, c);
		}

		public static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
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
		/// The angles that Euler takes, each in 0..360. Facing straight up or down, z is 0.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				double m12 = 2.0 * (y * z - w * x);
				double pitch = Math.Asin (Math.Clamp (-m12, -1.0, 1.0));
				double yaw;
				double roll = 0.0;
				if (Math.Abs (m12) < 0.999999)
				{
					yaw = Math.Atan2 (2.0 * (x * z + w * y), 1.0 - 2.0 * (x * x + y * y));
					roll = Math.Atan2 (2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
				}
				else
				{
					yaw = Math.Atan2 (-2.0 * (x * z - w * y), 1.0 - 2.0 * (y * y + z * z));
				}
				return new Vector3 (degrees (pitch), degrees (yaw), degrees (roll));
			}
		}

		static float degrees (double radians)
		{
			double d = radians * 180.0 / Math.PI % 360.0;
			return (float) (d < 0.0 ? d + 360.0 : d);
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static void InitState (int seed)
		{
			generator = new System.Random (seed);
		}

		/// <summary>
		/// A whole number from min up to, but not including, max.
		/// </summary>
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}

		/// <summary>
		/// A number from min to max, both ends included.
		/// </summary>
		public static float Range (float min, float max)
		{
			return min + (max - min) * (float) (generator.NextInt64 (0, int.MaxValue + 1L) / (double) int.MaxValue);
		}
	}
}
