/*
 * Rows of Level, Rank and ShowReward lists, each read from a '|'-separated cell.
 */
namespace XUtliPoolLib
{
	public class WorldBossRewardTable : XTableReader<WorldBossRewardTable.RowData>
	{
		public class RowData
		{
			public uint[] Level;

			public uint[] Rank;

			public uint[] ShowReward;
		}
	}
}
