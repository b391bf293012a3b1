/*
 * Level ranking list, tagged LevelRank, making XLevelRankInfo rows.
 */
using XUtliPoolLib;

namespace XMainClient
{
	public class XLevelRankList : XBaseRankList
	{
		public XLevelRankList()
		{
			type = XRankType.LevelRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XLevelRankInfo();
		}

		public override XBaseRankInfo GetLatestMyRankInfo()
		{
			// Only an off-board own row is refreshed, taking the player's current name and
			// character level; null or ranked rows are returned unchanged.
			if (myRankInfo == null || myRankInfo.rank != XRankDocument.INVALID_RANK)
			{
				return myRankInfo;
			}
			myRankInfo.name = XSingleton<XEntityMgr>.singleton.Player.Name;
			myRankInfo.value = XCharacterDocument.GetCharacterAttr().Level;
			return myRankInfo;
		}
	}
}
