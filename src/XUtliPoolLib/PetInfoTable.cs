/*
 * Pet rows mapping an ID to a PresentID; GetByID returns the first matching row by linear scan, or
 * null.
 */
namespace XUtliPoolLib
{
	public class PetInfoTable : XTableReader<PetInfoTable.RowData>
	{
		public class RowData
		{
			public uint ID;
			public uint PresentID;
		}

		public RowData GetByID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.ID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
