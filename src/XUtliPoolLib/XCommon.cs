using UnityEngine;
using System.Text;

namespace XUtliPoolLib
{
	public class XCommon : XSingleton<XCommon>
	{
		private readonly StringBuilder _builder = new StringBuilder();

		// A string hash (BKDR, seed 131): the same name always gives the same id.
		public uint XHash(string str)
		{
			uint hash = 0u;
			if (str == null)
			{
				return hash;
			}
			for (int i = 0; i < str.Length; i++)
			{
				hash = hash * 131u + str[i];
			}
			return hash;
		}

		public string StringCombine(string s1, string s2)
		{
			this._builder.Length = 0;
			return this._builder.Append(s1).Append(s2).ToString();
		}

		public string StringCombine(string s1, string s2, string s3)
		{
			this._builder.Length = 0;
			return this._builder.Append(s1).Append(s2).Append(s3).ToString();
		}

		public string StringCombine(string s1, string s2, string s3, string s4)
		{
			this._builder.Length = 0;
			return this._builder.Append(s1).Append(s2).Append(s3).Append(s4).ToString();
		}

		private readonly System.Random _random = new System.Random();

		// From min up to max, max not included.
		public int RandomInt(int min, int max)
		{
			return this._random.Next(min, max);
		}


		// An angle in degrees turned to a direction on the ground, 0 facing forward (z).
		public Vector3 FloatToAngle(float angle)
		{
			double radian = angle * System.Math.PI / 180.0;
			return new Vector3((float)System.Math.Sin(radian), 0f, (float)System.Math.Cos(radian));
		}

		// Whether turning from the first direction to the second is clockwise on the screen (y up).
		public bool Clockwise(Vector2 from, Vector2 to)
		{
			return from.x * to.y - from.y * to.x < 0f;
		}

		// The direction turned clockwise by degree (anticlockwise when negative), made one long if asked.
		public Vector2 HorizontalRotateVetor2(Vector2 v, float degree, bool normalized)
		{
			double radian = degree * System.Math.PI / 180.0;
			double cos = System.Math.Cos(radian);
			double sin = System.Math.Sin(radian);
			Vector2 turned = new Vector2((float)(v.x * cos + v.y * sin), (float)(-v.x * sin + v.y * cos));
			if (normalized && turned.magnitude > 0f)
			{
				float length = turned.magnitude;
				turned = new Vector2(turned.x / length, turned.y / length);
			}
			return turned;
		}

		// The direction turned about the up axis by degree, clockwise seen from above, made one long if asked.
		public Vector3 HorizontalRotateVetor3(Vector3 v, float degree, bool normalized)
		{
			double radian = degree * System.Math.PI / 180.0;
			double cos = System.Math.Cos(radian);
			double sin = System.Math.Sin(radian);
			Vector3 turned = new Vector3((float)(v.x * cos + v.z * sin), v.y, (float)(-v.x * sin + v.z * cos));
			if (normalized)
			{
				turned.Normalize();
			}
			return turned;
		}
	}
}
