namespace XMainClient
{
	// The kind of an unlocked spirit skill: the third field of DragonSoulSkill.UnLockedSkillOrItem.
	// A power skill is the showcase skill of DragonSoulSkillList.
	internal enum DragonSoulSkillTypeEnum
	{
		NormalSkill = 1,
		PowerSkill = 2
	}
}
