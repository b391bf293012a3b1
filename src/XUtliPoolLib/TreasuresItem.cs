namespace XUtliPoolLib
{
	public class TreasuresItem : XTableReader<TreasuresItem.RowData>
	{
		public class RowData
		{
			public int ID;
			public int ItemID;
			public int ItemCount;
			// How many of this prize the hunt holds.
			public int Count;
		}

		public RowData GetByID(int key)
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
