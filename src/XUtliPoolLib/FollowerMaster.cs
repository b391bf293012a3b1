namespace XUtliPoolLib
{
	/// <summary>
	/// The master reward tiers: the total pet stars each needs and the drop it gives.
	/// </summary>
	public class FollowerMaster : XTableReader<FollowerMaster.RowData>
	{
		public class RowData
		{
			public uint level;
			public uint needstar;
			public uint giveitem;
		}
	}
}
