namespace XUtliPoolLib
{
	public class SpriteTable : XTableReader<SpriteTable.RowData>
	{
		public class RowData
		{
			public uint SpriteID;

			// The model that shows the sprite.
			public uint SpriteModelID;
		}

		public RowData GetBySpriteID(uint key)
		{
			foreach (RowData row in this.Table)
			{
				if (row.SpriteID == key)
				{
					return row;
				}
			}
			return null;
		}
	}
}
