namespace XUtliPoolLib
{
	/// <summary>
	/// The items a drop gives, each for the role levels of its Level range (from Level[0] to Level[1]).
	/// </summary>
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
