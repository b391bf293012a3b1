using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The player's skill tree, with the black house: the stage apart where skills are shown.
	/// </summary>
	internal class XSkillTreeDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSkillTreeDocument");

		public GameObject BlackHouse;

		public override uint ID
		{
			get
			{
				return XSkillTreeDocument.uuID;
			}
		}

		public void CreateSkillBlackHouse()
		{
			if (this.BlackHouse == null)
			{
				this.BlackHouse = XSingleton<XResourceLoaderMgr>.singleton.CreateFromPrefab("Common/SkillBlackHouse");
			}
		}

		// The name of a skill's element, from the string table.
		public static string GetSkillAttrStr(int element)
		{
			return XStringDefineProxy.GetString("SkillAttr" + element);
		}

		public uint CurrentSkillPage { get; private set; }

		public SkillRecord SkillRecord { get; private set; }

		public void OnSwitchSkillPageSuccess(uint index, SkillRecord record)
		{
			this.CurrentSkillPage = index;
			this.SkillRecord = record;
		}
	}
}
