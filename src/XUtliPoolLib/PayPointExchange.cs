namespace XUtliPoolLib
{
	public class PayPointExchange : XTableReader<PayPointExchange.RowData>
	{
		public class RowData
		{
			public uint RewardID;
			// The count of the reward item.
			public uint Reward;
			// The extra package points the reward needs.
			public uint Points;
		}
	}
}
