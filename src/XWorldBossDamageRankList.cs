/*
 * World boss damage ranking list, tagged WorldBossDamageRank, making XWorldBossDamageRankInfo
 * rows.
 */
namespace XMainClient
{
	public class XWorldBossDamageRankList : XBaseRankList
	{
		public XWorldBossDamageRankList()
		{
			type = XRankType.WorldBossDamageRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XWorldBossDamageRankInfo();
		}
	}
}
