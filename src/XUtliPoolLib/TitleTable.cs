/*
 * Title rows mapping ID to Name; GetByID returns the first matching row, or null.
 */
namespace XUtliPoolLib
{
	public class TitleTable : XTableReader<TitleTable.RowData>
	{
		public class RowData
		{
			public uint ID;

			public string Name;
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
