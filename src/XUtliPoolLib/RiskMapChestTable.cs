/*
 * Chest rows whose cost, old price and reward are 'a=b|c=d' cells of ints; GetByChestID returns
 * the first row with that ChestID, or null.
 */
namespace XUtliPoolLib
{
	public class RiskMapChestTable : XTableReader<RiskMapChestTable.RowData>
	{
		public class RowData
		{
			public int ChestID;
			public string name;
			public SeqListRef<int> CostItem;
			public SeqListRef<int> OldPrice;
			public SeqListRef<int> Reward;
		}

		public RowData GetByChestID(int key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.ChestID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
