namespace XUtliPoolLib
{
	public class SystemList : XTableReader<SystemList.RowData>
	{
		public class RowData
		{
			public string SysName;

			public uint OpenLevel;
		}

		public RowData GetBySysName(string key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.SysName == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
