namespace XUtliPoolLib
{
	/// <summary>
	/// One row per pet and star level: its model, the items that raise it to this star and the
	/// attributes this star adds.
	/// </summary>
	public class FollowerMonster : XTableReader<FollowerMonster.RowData>
	{
		public class RowData
		{
			public uint id;
			public uint starlevel;
			public uint comboid;
			public string name;
			public uint quality;
			public uint enemyid;
			public string brief;
			public SeqListRef<uint> itemcost;
			public SeqListRef<uint> attr;
		}
	}
}
