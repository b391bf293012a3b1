/*
 * Rows keyed only by UnEquip; GetByUnEquip returns the first matching row by linear scan, or null.
 */
namespace XUtliPoolLib
{
	public class EquipAuthenticate : XTableReader<EquipAuthenticate.RowData>
	{
		public class RowData
		{
			public uint UnEquip;
		}

		public RowData GetByUnEquip(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.UnEquip == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
