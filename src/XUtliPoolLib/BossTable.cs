/*
 * Boss rows holding enemy ids and texture names read from '|'-separated cells; GetByBossID returns
 * the first matching row, or null.
 */
namespace XUtliPoolLib
{
	public class BossTable : XTableReader<BossTable.RowData>
	{
		public class RowData
		{
			public uint BossID;

			public uint[] EnemyID;

			public string[] EnemyTexture;
		}

		public RowData GetByBossID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.BossID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
