namespace XUtliPoolLib
{
	// One row a guild level: the rewards and spares that fishing at that level can give.
	public class GuildFishShow : XTableReader<GuildFishShow.RowData>
	{
		public class RowData
		{
			public uint levelID;
			public uint[] RewardShowItem;
			public uint[] SparesShow;
		}
	}
}
