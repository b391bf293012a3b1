namespace XUtliPoolLib
{
	public class VIPTable : XTableReader<VIPTable.RowData>
	{
		public class RowData
		{
			public int VIP;
			// The sprite equipment the bag holds at this VIP level.
			public uint SpriteEquipMax;
		}

		public RowData GetByVIP(int key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.VIP == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
