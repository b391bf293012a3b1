/*
 * An enum rather than a message, with one member, CompeteDragon_GetInfo, equal to 0.
 */
namespace TALNEVEX
{
	public enum CompeteDragonOpArg
	{
		CompeteDragon_GetInfo
	}
}
