namespace XUtliPoolLib
{
	public class EquipStunt : XTableReader<EquipStunt.RowData>
	{
		public class RowData
		{
			// The stunt stone's item id.
			public uint ItemID;
			// The equip positions the stone fits.
			public int[] Slots;
			public uint[] StuntType;
			// Rows of buff id and buff level the stone can give.
			public SeqListRef<uint> StuntPool;
			public uint SortId;
			// Currency item id and count.
			public SeqRef<uint> NeedCurrency;
			public uint NeedStontCount;
			// Rows of buff id and buff level listed in the preview.
			public SeqListRef<uint> UIShowStunts;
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
