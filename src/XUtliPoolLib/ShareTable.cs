/*
 * Rows of a type and id pair, with no keyed lookup.
 */
namespace XUtliPoolLib
{
	public class ShareTable : XTableReader<ShareTable.RowData>
	{
		public class RowData
		{
			public uint type;
			public uint id;
		}
	}
}
