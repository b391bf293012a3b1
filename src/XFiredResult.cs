using UnityEngine;

namespace XMainClient
{
	/// <summary>
	/// A hit result that a skill fired: which cast and result, from where and facing which way.
	/// </summary>
	internal class XFiredResult
	{
		public long SkillToken;

		public XEntity Firer;

		public int Index;

		public uint SkillID;

		public int ResultToken;

		public Vector3 Face;

		public Vector3 Position;
	}
}
