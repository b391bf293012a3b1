namespace XUtliPoolLib
{
	public class OpenSystemTable : XTableReader<OpenSystemTable.RowData>
	{
		public class RowData
		{
			// The XSysDefine of the system.
			public int SystemID;
			// The player level the system opens at.
			public uint PlayerLevel;
		}

		public RowData GetBySystemID(int key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.SystemID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
