/*
 * Enum of buff kinds; members are numbered in order from 0.
 */
namespace TALNEVEX
{
	public enum GuildFishBuffType
	{
		/// <summary>
		/// Value 0 is the protobuf default, so an absent bufftype field reads as GuildBuffNone.
		/// </summary>
		GuildBuffNone,
		GuildBuffReduceCD,
		GuildBuffMultiple,
		GuildBuffRedpacket
	}
}
