namespace XUtliPoolLib
{
	public class ItemList : XTableReader<ItemList.RowData>
	{
		public class RowData
		{
			public int ItemID;
			public string[] ItemName;
			public string[] ItemIcon;
			public string[] ItemAtlas;
			public int ItemQuality;
			public int ItemType;
			// String table keys of the places where the item is got, shown by the item access dialog.
			public string[] Access;
			// The icon and atlas that a cost shows the item with, by profession as ItemIcon.
			public string[] ItemIcon1;
			public string[] ItemAtlas1;
			// The level the item asks for, and the class it is for (0: every class).
			public int ReqLevel;
			public int Profession;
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
