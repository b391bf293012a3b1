namespace XUtliPoolLib
{
	public class SpriteAdvanced : XTableReader<SpriteAdvanced.RowData>
	{
		public class RowData
		{
			public uint SpriteID;

			// The advance tier the row is for.
			public uint BreakNum;

			// How much higher, in percent, the tier raises the aptitude limits.
			public uint UplimitAdd;

			// The sprites (id=count) and items (id=count) that advancing to the tier costs.
			public SeqList<uint> NeedSpriteNum;

			public SeqList<uint> NeedItemNum;

			// The skills the tier gives.
			public uint[] BuffId;
		}
	}
}
