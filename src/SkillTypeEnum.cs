/*
 * Skill categories numbered 0 to 5 by declaration order; inserting a value renumbers the later
 * ones.
 */
namespace XMainClient
{
	internal enum SkillTypeEnum
	{
		Skill_Normal,
		Skill_Big,
		Skill_Buff,
		Skill_Help,
		Skill_SceneBuff,
		Skill_Awake
	}
}
