/*
 * Rows pairing an ItemType with an InheritType id and its display name.
 */
namespace XUtliPoolLib
{
	public class InheritType : XTableReader<InheritType.RowData>
	{
		public class RowData
		{
			public uint ItemType;
			public uint InheritType;
			public string InheritName;
		}
	}
}
