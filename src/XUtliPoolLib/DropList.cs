namespace XUtliPoolLib
{
	public class DropList : XTableReader<DropList.RowData>
	{
		public class RowData
		{
			public uint DropID;

			public uint[] Level;

			public int ItemID;

			public int ItemCount;
		}
	}
}
