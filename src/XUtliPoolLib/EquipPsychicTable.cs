namespace XUtliPoolLib
{
	public class EquipPsychicTable : XTableReader<EquipPsychicTable.RowData>
	{
		public class RowData
		{
			public uint Quality;
			public uint Level;
			public uint[] EquipPos;
			public uint[] Protect;
			// Rows of item id and count that an infusion at this level takes.
			public SeqListRef<uint> NeedItem;
		}
	}
}
