namespace XUtliPoolLib
{
	public class SpriteEquipSuit : XTableReader<SpriteEquipSuit.RowData>
	{
		public class RowData
		{
			public uint SuitID;
			// The pieces of the suit.
			public uint SuitNum;
			public uint[] EquipID;
			// The bonus of each count worn, attrID|value; an attrID of 0 adds a percentage.
			public uint[] Effect0;
			public uint[] Effect1;
			public uint[] Effect2;
			public uint[] Effect3;
		}
	}
}
