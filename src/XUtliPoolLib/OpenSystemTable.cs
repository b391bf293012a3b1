namespace XUtliPoolLib
{
	public class OpenSystemTable : XTableReader<OpenSystemTable.RowData>
	{
		public class RowData
		{
			// The system's XSysDefine name.
			public string SystemID;

			// The player level from which the system is open.
			public uint PlayerLevel;
		}

		public RowData GetBySystemID(string key)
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
