namespace XUtliPoolLib
{
	public class MechaLevelUp : XTableReader<MechaLevelUp.RowData>
	{
		public class RowData
		{
			public uint MechaID;
			public uint MechaLevel;
			public uint MechaSmallLevel;
			// Rows of attribute id and value.
			public SeqListRef<uint> AddAttr;
			// Rows of item id and count.
			public SeqListRef<uint> NeedItem;
		}
	}
}
