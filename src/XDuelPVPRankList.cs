/*
 * Duel PvP ranking list, tagged DuelPVPRank, making XDuelPVPRankInfo rows.
 */
namespace XMainClient
{
	public class XDuelPVPRankList : XBaseRankList
	{
		public XDuelPVPRankList()
		{
			type = XRankType.DuelPVPRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XDuelPVPRankInfo();
		}
	}
}
