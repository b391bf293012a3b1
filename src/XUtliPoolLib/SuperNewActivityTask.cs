/*
 * Task rows per activity with title, count, and items from an 'a=b|c=d' cell.
 */
namespace XUtliPoolLib
{
	public class SuperNewActivityTask : XTableReader<SuperNewActivityTask.RowData>
	{
		public class RowData
		{
			public uint taskid;
			public uint actid;
			public uint type;
			public uint belong;
			public string title;
			public uint cnt;
			public SeqListRef<uint> items;
		}
	}
}
