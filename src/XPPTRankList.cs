/*
 * Power point ranking list, tagged PPTRank, making XPPTRankInfo rows.
 */
using XUtliPoolLib;

namespace XMainClient
{
	public class XPPTRankList : XBaseRankList
	{
		public XPPTRankList()
		{
			type = XRankType.PPTRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XPPTRankInfo();
		}

		public override XBaseRankInfo GetLatestMyRankInfo()
		{
			// An off-board own row is refreshed with the player's name and the GetCharacterPPT
			// value; null or ranked rows are returned unchanged.
			if (myRankInfo == null || myRankInfo.rank != XRankDocument.INVALID_RANK)
			{
				return myRankInfo;
			}
			myRankInfo.name = XSingleton<XEntityMgr>.singleton.Player.Name;
			myRankInfo.value = XCharacterDocument.GetCharacterPPT();
			return myRankInfo;
		}
	}
}
