namespace XUtliPoolLib
{
	public class TreasureRankReward : XTableReader<TreasureRankReward.RowData>
	{
		public class RowData
		{
			// The ranking that the row rewards.
			public int type;

			// The highest and lowest rank of the row, both included.
			public int[] rank;

			// Rows of item ID and count.
			public SeqListRef<uint> reward;
		}
	}
}
