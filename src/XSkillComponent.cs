using System.Collections.Generic;
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// An entity's skills: which state skills stand in for base skills at present.
	/// </summary>
	internal class XSkillComponent : XComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XSkillComponent");

		// Each active state skill with the base skill it stands in for.
		public readonly Dictionary<uint, uint> ActiveStateSkills = new Dictionary<uint, uint>();

		public override uint ID
		{
			get
			{
				return XSkillComponent.uuID;
			}
		}

		public void ActiveStateSkill(uint baseSkillID, uint stateSkillID)
		{
			this.ActiveStateSkills[stateSkillID] = baseSkillID;
		}

		public void DeActiveStateSkill(uint stateSkillID)
		{
			this.ActiveStateSkills.Remove(stateSkillID);
		}

		// The entities that the entity's skills summoned; null until one is.
		public List<XEntity> SkillMobs;
	}
}
