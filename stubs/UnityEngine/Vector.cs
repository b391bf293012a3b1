// Stand-in for the engine's vectors; only the members called.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero
		{
			get { return new Vector2(0f, 0f); }
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y)
		{
			this.x = x;
			this.y = y;
			this.z = 0f;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 one
		{
			get { return new Vector3(1f, 1f, 1f); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0f, 1f, 0f); }
		}

		public static Vector3 right
		{
			get { return new Vector3(1f, 0f, 0f); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		// The rotation about z, then x, then y, as the engine turns, by angles in degrees.
		public static Quaternion Euler(Vector3 euler)
		{
			double hx = euler.x * System.Math.PI / 360.0;
			double hy = euler.y * System.Math.PI / 360.0;
			double hz = euler.z * System.Math.PI / 360.0;
			double cx = System.Math.Cos(hx), sx = System.Math.Sin(hx);
			double cy = System.Math.Cos(hy), sy = System.Math.Sin(hy);
			double cz = System.Math.Cos(hz), sz = System.Math.Sin(hz);
			return new Quaternion(
				(float)(cy * sx * cz + sy * cx * sz),
				(float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz),
				(float)(cy * cx * cz + sy * sx * sz));
		}

		// The rotation as angles in degrees about x, y and z, each from 0 to 360.
		public Vector3 eulerAngles
		{
			get
			{
				double sinX = System.Math.Max(-1.0, System.Math.Min(1.0, 2.0 * (this.w * this.x - this.y * this.z)));
				double ex = System.Math.Asin(sinX);
				double ey = System.Math.Atan2(2.0 * (this.x * this.z + this.w * this.y), 1.0 - 2.0 * (this.x * this.x + this.y * this.y));
				double ez = System.Math.Atan2(2.0 * (this.x * this.y + this.w * this.z), 1.0 - 2.0 * (this.x * this.x + this.z * this.z));
				return new Vector3(Quaternion.Degrees(ex), Quaternion.Degrees(ey), Quaternion.Degrees(ez));
			}
			set
			{
				this = Quaternion.Euler(value);
			}
		}

		private static float Degrees(double radians)
		{
			double degrees = radians * 180.0 / System.Math.PI;
			return (float)(degrees < 0.0 ? degrees + 360.0 : degrees);
		}
	}
}
