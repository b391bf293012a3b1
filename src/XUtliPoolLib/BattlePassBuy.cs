/*
 * Battle pass price rows; GetByID does a linear scan and returns the first row with a matching ID,
 * or null.
 */
namespace XUtliPoolLib
{
	public class BattlePassBuy : XTableReader<BattlePassBuy.RowData>
	{
		public class RowData
		{
			public uint ID;
			public uint Price;
		}

		public RowData GetByID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.ID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
