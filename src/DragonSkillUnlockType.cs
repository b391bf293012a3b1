namespace XMainClient
{
	// What a dragon spirit stage unlocks: the first field of DragonSoulSkill.UnLockedSkillOrItem.
	internal enum DragonSkillUnlockType
	{
		ItemSkill = 1,
		Item = 2
	}
}
