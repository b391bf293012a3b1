namespace XUtliPoolLib
{
	public class XEntityStatistics : XTableReader<XEntityStatistics.RowData>
	{
		public class RowData
		{
			public uint ID;
			public uint PresentID;
			public int FashionTemplate;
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
