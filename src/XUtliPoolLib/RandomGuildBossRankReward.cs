/*
 * Rows holding only a '|'-separated list of ShowReward values.
 */
namespace XUtliPoolLib
{
	public class RandomGuildBossRankReward : XTableReader<RandomGuildBossRankReward.RowData>
	{
		public class RowData
		{
			public uint[] ShowReward;
		}
	}
}
