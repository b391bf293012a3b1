/*
 * Rows holding only a '|'-separated list of ShowReward values.
 */
namespace XUtliPoolLib
{
	public class RandomBossRewardTable : XTableReader<RandomBossRewardTable.RowData>
	{
		public class RowData
		{
			public uint[] ShowReward;
		}
	}
}
