/*
 * World boss guild role ranking list, tagged WorldBossGuildRoleRank, making
 * XWorldBossGuildRoleRankInfo rows.
 */
namespace XMainClient
{
	public class XWorldBossGuildRoleRankList : XBaseRankList
	{
		public XWorldBossGuildRoleRankList()
		{
			type = XRankType.WorldBossGuildRoleRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XWorldBossGuildRoleRankInfo();
		}
	}
}
