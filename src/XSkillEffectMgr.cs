using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The skills' configuration by skill id (the hash of its script name) and level.
	/// </summary>
	internal class XSkillEffectMgr : XSingleton<XSkillEffectMgr>
	{
		private readonly SkillList _skillList = new SkillList();

		public XSkillEffectMgr()
		{
			XTableAsyncLoader.Load("Table/SkillList", this._skillList);
		}

		public SkillList.RowData GetSkillConfig(uint skillHash, uint skillLevel)
		{
			SkillList.RowData first = null;
			foreach (SkillList.RowData row in this._skillList.Table)
			{
				if (XSingleton<XCommon>.singleton.XHash(row.SkillScript) != skillHash)
				{
					continue;
				}
				if (row.SkillLevel == skillLevel)
				{
					return row;
				}
				if (first == null || row.SkillLevel < first.SkillLevel)
				{
					first = row;
				}
			}
			// A skill not learned yet (level 0) shows as its first level.
			return skillLevel == 0u ? first : null;
		}

		// The highest level the skill table gives the skill; 0 for a skill it does not hold.
		public uint GetSkillCanLearnMaxLevel(uint skillHash)
		{
			uint max = 0u;
			foreach (SkillList.RowData row in this._skillList.Table)
			{
				if (XSingleton<XCommon>.singleton.XHash(row.SkillScript) == skillHash && row.SkillLevel > max)
				{
					max = row.SkillLevel;
				}
			}
			return max;
		}

		// A skill's id is the hash of its script name. This build reads one skill table, shared by
		// every entity, so the entity's statistics id selects nothing else.
		public uint GetSkillID(string skillName, uint statisticsID = 0u)
		{
			return XSingleton<XCommon>.singleton.XHash(skillName);
		}

		public SkillList.RowData GetSkillConfig(string skillName, uint skillLevel, uint statisticsID)
		{
			return this.GetSkillConfig(this.GetSkillID(skillName, statisticsID), skillLevel);
		}
	}
}
