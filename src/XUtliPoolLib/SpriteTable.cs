namespace XUtliPoolLib
{
	public class SpriteTable : XTableReader<SpriteTable.RowData>
	{
		public class RowData
		{
			public uint SpriteID;

			// The model that shows the sprite.
			public uint SpriteModelID;

			public string SpriteName;

			public uint SpriteQuality;

			public string SpriteIcon;

			// The range (min|max) of each of the five aptitudes.
			public uint[] Range1;

			public uint[] Range2;

			public uint[] Range3;

			public uint[] Range4;

			public uint[] Range5;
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
