namespace XUtliPoolLib
{
	// The guild level at which each guild system unlocks, keyed by the system's name.
	internal class GuildConfigTable : XTableReader<GuildConfigTable.RowData>
	{
		public class RowData
		{
			public XMainClient.XSysDefine System;
			public uint UnlockLevel;
		}

		// A system with no row needs no guild level.
		public uint GetUnlockLevel(XMainClient.XSysDefine system)
		{
			foreach (RowData row in this.Table)
			{
				if (row.System == system)
				{
					return row.UnlockLevel;
				}
			}
			return 0u;
		}
	}
}
