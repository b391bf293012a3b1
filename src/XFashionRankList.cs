/*
 * Fashion ranking list, tagged FashionRank, which makes XPPTRankInfo rows.
 */
using XUtliPoolLib;

namespace XMainClient
{
	public class XFashionRankList : XBaseRankList
	{
		public XFashionRankList()
		{
			type = XRankType.FashionRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XPPTRankInfo();
		}

		public override XBaseRankInfo GetLatestMyRankInfo()
		{
			// A null row or a real rank is returned as is; an off-board own row gets the player's
			// current name and value 0.
			if (myRankInfo == null || myRankInfo.rank != XRankDocument.INVALID_RANK)
			{
				return myRankInfo;
			}
			myRankInfo.name = XSingleton<XEntityMgr>.singleton.Player.Name;
			myRankInfo.value = 0uL;
			return myRankInfo;
		}
	}
}
