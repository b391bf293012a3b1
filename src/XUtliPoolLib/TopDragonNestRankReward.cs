namespace XUtliPoolLib
{
	/// <summary>
	/// The rewards of a nest type's first-clear rank brackets: Rank is the inclusive bracket, Reward
	/// the item id and count pairs.
	/// </summary>
	public class TopDragonNestRankReward : XTableReader<TopDragonNestRankReward.RowData>
	{
		public class RowData
		{
			public int Type;

			public SeqRef<int> Rank;

			public SeqListRef<int> Reward;
		}
	}
}
