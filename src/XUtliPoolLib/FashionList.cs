namespace XUtliPoolLib
{
	public class FashionList : XTableReader<FashionList.RowData>
	{
		public class RowData
		{
			public int ItemID;

			// The part of the body that the fashion is worn on.
			public int EquipPos;
		}

		public RowData GetByItemID(int key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.ItemID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
