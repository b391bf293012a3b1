namespace XUtliPoolLib
{
	public class GachaTable : XTableReader<GachaTable.RowData>
	{
		public class RowData
		{
			public uint GachaType;

			// The tab group (panel) that lists the row.
			public uint Label;

			// The lowest and highest player level that see the row.
			public uint[] OpenLevel;

			public uint showtype;

			// Year, month, day, hour.
			public int[] begintime;

			public int[] endtime;

			public string Banner;

			public string MiniBanner;

			// Rows of item ID and count, the first the player can afford is asked.
			public SeqListRef<uint> GachaCostOne;

			public SeqListRef<uint> GachaCostTen;

			public string TenIcon;

			public string GachaProbabilityName;

			public uint BQID;
		}
	}
}
