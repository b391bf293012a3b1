/*
 * Skin rows per MechaID with unlock level, cost items and picture paths; IsDefaultSkin is read as
 * a number, not a bool.
 */
namespace XUtliPoolLib
{
	public class MechaSkin : XTableReader<MechaSkin.RowData>
	{
		public class RowData
		{
			public uint MechaID;
			public uint SkinID;
			public string SkinName;
			public uint NeedLevel;
			// Rows of item id and count.
			public SeqListRef<uint> NeedItem;
			public uint IsDefaultSkin;
			public string[] PicPaths;
		}
	}
}
