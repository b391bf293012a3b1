/*
 * A table of item ids only; any other column in the file is ignored.
 */
namespace XUtliPoolLib
{
	public class ItemPsychicTable : XTableReader<ItemPsychicTable.RowData>
	{
		public class RowData
		{
			public uint ItemID;
		}
	}
}
