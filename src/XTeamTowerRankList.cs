/*
 * Team tower ranking list, tagged TeamTowerRank, making XTeamTowerRankInfo rows.
 */
namespace XMainClient
{
	public class XTeamTowerRankList : XBaseRankList
	{
		public XTeamTowerRankList()
		{
			type = XRankType.TeamTowerRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XTeamTowerRankInfo();
		}
	}
}
