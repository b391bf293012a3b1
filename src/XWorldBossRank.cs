/*
 * World boss guild ranking: the list is tagged WorldBossGuildRank and makes
 * XWorldBossGuildRankInfo rows, which take name, rank and float damage from RankData.
 */
namespace XMainClient
{
	public class XWorldBossGuildRankInfo : XBaseRankInfo
	{
		public float damage;

		public override void ProcessData(TALNEVEX.RankData data)
		{
			name = data.RoleName;
			rank = data.Rank;
			damage = data.damage;
		}
	}

	public class XWorldBossGuildRankList : XBaseRankList
	{
		public XWorldBossGuildRankList()
		{
			type = XRankType.WorldBossGuildRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XWorldBossGuildRankInfo();
		}
	}
}
