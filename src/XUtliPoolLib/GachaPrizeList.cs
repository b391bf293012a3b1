namespace XUtliPoolLib
{
	public class GachaPrizeList : XTableReader<GachaPrizeList.RowData>
	{
		public class RowData
		{
			// The draw type (GachaType) whose prizes the row lists.
			public uint period;

			public uint ItemID;

			public uint ItemQuality;
		}
	}
}
