/*
 * Enum with a single member, TeamLevelGuildCamp, valued 0.
 */
namespace XMainClient
{
	internal enum TeamLevelType
	{
		TeamLevelGuildCamp
	}
}
