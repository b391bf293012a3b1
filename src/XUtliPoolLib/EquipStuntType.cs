namespace XUtliPoolLib
{
	public class EquipStuntType : XTableReader<EquipStuntType.RowData>
	{
		public class RowData
		{
			public uint Type;
			// Rows of buff id and buff level of the type, from the lowest priority up.
			public SeqListRef<uint> Priority;
		}

		public RowData GetByType(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.Type == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
