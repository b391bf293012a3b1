/*
 * Chicken dinner ranking list whose new rows start as the local player's row.
 */
using XUtliPoolLib;

namespace XMainClient
{
	public class XChickenDinnerRankList : XBaseRankList
	{
		public XChickenDinnerRankList()
		{
			type = XRankType.ChickenDinnerRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			// Each call replaces myRankInfo with a fresh player row ranked INVALID_RANK and
			// returns that same object.
			myRankInfo = new XChickenDinnerRankInfo();
			(myRankInfo as XChickenDinnerRankInfo).InitMyData();
			myRankInfo.rank = XRankDocument.INVALID_RANK;
			return myRankInfo;
		}
	}
}
