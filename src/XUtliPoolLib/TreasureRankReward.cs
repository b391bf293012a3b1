namespace XUtliPoolLib
{
	public class TreasureRankReward : XTableReader<TreasureRankReward.RowData>
	{
		public class RowData
		{
			public int type;
			// The first and last rank of the row.
			public int[] rank;
			// Rows of item id = count.
			public SeqListRef<uint> reward;
		}
	}
}
