/*
 * Expedition rows of name, player count, required level and DisplayPPT; GetByDNExpeditionID
 * returns the first row with that signed id, or null.
 */
namespace XUtliPoolLib
{
	public class ExpeditionTable : XTableReader<ExpeditionTable.RowData>
	{
		public class RowData
		{
			public int DNExpeditionID;
			public string DNExpeditionName;
			public int PlayerNumber;
			public uint RequiredLevel;
			public uint DisplayPPT;
		}

		public RowData GetByDNExpeditionID(int key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.DNExpeditionID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
