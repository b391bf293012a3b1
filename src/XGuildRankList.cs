/*
 * Guild ranking list, tagged GuildRank, making XGuildRankInfo rows.
 */
namespace XMainClient
{
	public class XGuildRankList : XBaseRankList
	{
		public XGuildRankList()
		{
			type = XRankType.GuildRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XGuildRankInfo();
		}
	}
}
