namespace XUtliPoolLib
{
	// The game's systems, keyed by the system's name: the player level that opens each and what
	// its notice button shows.
	internal class OpenSystemTable : XTableReader<OpenSystemTable.RowData>
	{
		public class RowData
		{
			public XMainClient.XSysDefine SystemID;
			public uint PlayerLevel;
			// Rows of sprite and atlas.
			public SeqListRef<string> NoticeText;
			public SeqListRef<string> NoticeIcon;
			public string[] NoticeEffect;
		}

		public RowData GetBySystemID(XMainClient.XSysDefine key)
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
