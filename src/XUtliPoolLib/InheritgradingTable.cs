namespace XUtliPoolLib
{
	public class InheritgradingTable : XTableReader<InheritgradingTable.RowData>
	{
		public class RowData
		{
			// The first-level tab: 1-based into the string InheritTabName.
			public uint ItemType;
			// The second-level tab inside the item type.
			public uint InheritType;
			// The class the row fits; 0 fits every class.
			public uint FitProf;
			// The levels the row shows at, min|max, both included.
			public uint[] NeedLevel;
			// Rows of item id = count that inheriting costs.
			public SeqListRef<uint> CostItem;
			public uint CostItemId;
			public uint TargetItemID;
			public uint NeedRandomAttrCount;
		}
	}
}
