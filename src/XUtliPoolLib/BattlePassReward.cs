namespace XUtliPoolLib
{
	public class BattlePassReward : XTableReader<BattlePassReward.RowData>
	{
		public class RowData
		{
			public uint ID;
			public uint Season;
			public uint Level;
			// 1 free, 2 gold (BattlePassType).
			public uint Type;
			// Rows of item id = count.
			public SeqListRef<uint> Reward;
			public uint SpecialReward;
			public uint IsFx;
		}
	}
}
