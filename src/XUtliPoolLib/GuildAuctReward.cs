/*
 * Reward rows per ActType, with RewardShow read from a '|'-separated list.
 */
namespace XUtliPoolLib
{
	public class GuildAuctReward : XTableReader<GuildAuctReward.RowData>
	{
		public class RowData
		{
			public uint ActType;

			public uint[] RewardShow;
		}
	}
}
