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
	}
}
