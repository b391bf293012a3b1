/*
 * Rows linking an equipment id and slot to an attribute id.
 */
namespace XUtliPoolLib
{
	public class RandomAttributes : XTableReader<RandomAttributes.RowData>
	{
		public class RowData
		{
			public uint EquipID;
			public uint Slot;
			public uint AttrID;
		}
	}
}
