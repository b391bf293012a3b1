namespace XUtliPoolLib
{
	/// <summary>
	/// The items a drop gives, each for the role levels from MinLevel to MaxLevel.
	/// </summary>
	public class DropList : XTableReader<DropList.RowData>
	{
		public class RowData
		{
			public uint DropID;
			public int ItemID;
			public int ItemCount;
			public uint MinLevel;
			public uint MaxLevel;
		}
	}
}
