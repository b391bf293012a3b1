namespace XMainClient
{
	/// <summary>
	/// Why a pet talks: the talk type of a talk notification, and the id of its FollowerTalk row.
	/// 0 is no talk.
	/// </summary>
	internal enum MonsterTalkType
	{
		Reinforce_Type = 1,
		Fashion_Type,
		Consume_Type,
		Hall_Type,
		Email_Type,
		Death_Type,
		Getmarried_Type,
		Enter_Scene_Type,
		LoginIn_Type,
		Lowblood_Type,
		Skill_Type,
		Uplevel_Type,
		FightingCapacity_Type
	}
}
