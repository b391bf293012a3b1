/*
 * Guild boss ranking list, tagged GuildBossRank, making XGuildBossRankInfo rows.
 */
namespace XMainClient
{
	public class XGuildBossRankList : XBaseRankList
	{
		public XGuildBossRankList()
		{
			type = XRankType.GuildBossRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XGuildBossRankInfo();
		}
	}
}
