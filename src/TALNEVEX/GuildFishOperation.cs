/*
 * Enum with Join at value 0 and Leave at value 1, by declaration order.
 */
namespace TALNEVEX
{
	public enum GuildFishOperation
	{
		Join,
		Leave
	}
}
