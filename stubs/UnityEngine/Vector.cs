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

		public static Vector2 up
		{
			get { return new Vector2(0f, 1f); }
		}

		public float sqrMagnitude
		{
			get { return this.x * this.x + this.y * this.y; }
		}

		public float magnitude
		{
			get { return (float)System.Math.Sqrt(this.sqrMagnitude); }
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		// The unsigned angle in degrees between the two directions, 0 to 180.
		public static float Angle(Vector2 from, Vector2 to)
		{
			double length = System.Math.Sqrt((double)from.sqrMagnitude * to.sqrMagnitude);
			if (length < 1e-15)
			{
				return 0f;
			}
			double cos = System.Math.Max(-1.0, System.Math.Min(1.0, (from.x * to.x + from.y * to.y) / length));
			return (float)(System.Math.Acos(cos) * 180.0 / System.Math.PI);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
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

		public static Vector3 forward
		{
			get { return new Vector3(0f, 0f, 1f); }
		}

		public float magnitude
		{
			get { return (float)System.Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z); }
		}

		// Makes the vector one long; a vector too short to have a direction becomes zero.
		public void Normalize()
		{
			float length = this.magnitude;
			if (length > 1e-5f)
			{
				this.x /= length;
				this.y /= length;
				this.z /= length;
			}
			else
			{
				this = Vector3.zero;
			}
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

		// The vector turned by the rotation.
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
			float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2;
			float xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
			float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
			return new Vector3(
				(1f - (yy + zz)) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
				(xy + wz) * v.x + (1f - (xx + zz)) * v.y + (yz - wx) * v.z,
				(xz - wy) * v.x + (yz + wx) * v.y + (1f - (xx + yy)) * v.z);
		}

		private static float Degrees(double radians)
		{
			double degrees = radians * 180.0 / System.Math.PI;
			return (float)(degrees < 0.0 ? degrees + 360.0 : degrees);
		}
	}
}
