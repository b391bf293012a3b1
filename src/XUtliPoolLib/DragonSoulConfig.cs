/*
 * Dragon soul configuration rows; there is no keyed lookup, so rows are reached through Table.
 */
namespace XUtliPoolLib
{
	public class DragonSoulConfig : XTableReader<DragonSoulConfig.RowData>
	{
		public class RowData
		{
			public uint ID;
			public string Name;
			public uint OpenLevel;
			public string[] BubbleContent;
			public SeqListRef<uint> Cost;
		}
	}
}
