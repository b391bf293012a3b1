namespace XUtliPoolLib
{
	public class CharmRankReward : XTableReader<CharmRankReward.RowData>
	{
		public class RowData
		{
			// The highest and lowest rank of the row, both included.
			public int[] rank;

			// The row of the whole world's ranking, else of the own server's.
			public bool isworld;

			// Rows of item ID and count.
			public SeqListRef<uint> reward;
		}
	}
}
