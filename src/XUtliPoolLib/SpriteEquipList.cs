namespace XUtliPoolLib
{
	public class SpriteEquipList : XTableReader<SpriteEquipList.RowData>
	{
		public class RowData
		{
			public uint ItemID;
			// The power of the weakest and of the strongest random attribute, min|max.
			public double[] AttributesWeight;
			// The slot it is worn in (SpriteEquipPosition).
			public int EquipPos;
		}

		public RowData GetByItemID(uint key)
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
