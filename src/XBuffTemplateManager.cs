/*
 * Loads BuffTable at construction and finds a row by matching both buff id and level.
 */
using XUtliPoolLib;

namespace XMainClient
{
	/// <summary>
	/// The buffs' table rows by buff id and level.
	/// </summary>
	internal class XBuffTemplateManager : XSingleton<XBuffTemplateManager>
	{
		private readonly BuffTable _buffTable = new BuffTable();

		public XBuffTemplateManager()
		{
			XTableAsyncLoader.Load("Table/BuffTable", this._buffTable);
		}

		public BuffTable.RowData GetBuffData(int buffID, int buffLevel)
		{
			// A linear scan that returns the first match; null when nothing matches, and OnAddBuff
			// then drops the event.
			for (int i = 0; i < this._buffTable.Table.Length; i++)
			{
				BuffTable.RowData row = this._buffTable.Table[i];
				if (row.BuffID == buffID && row.BuffLevel == buffLevel)
				{
					return row;
				}
			}
			return null;
		}
	}
}
