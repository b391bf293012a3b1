/*
 * Two camp duel ranking lists, left and right, differ only in their rank type and share the row
 * class XCampDuelRankInfo, which reads from RankData.
 */
namespace XMainClient
{
	public class XCampDuelRankInfo : XBaseRankInfo
	{
		public override void ProcessData(TALNEVEX.RankData data)
		{
			id = data.RoleId;
			// For this ranking, value holds the row's power point.
			value = data.powerpoint;
			name = data.RoleName;
			rank = data.Rank;
		}
	}

	public class XCampDuelRankLeftList : XBaseRankList
	{
		public XCampDuelRankLeftList()
		{
			type = XRankType.CampDuelRankLeft;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XCampDuelRankInfo();
		}
	}

	public class XCampDuelRankRightList : XBaseRankList
	{
		public XCampDuelRankRightList()
		{
			type = XRankType.CampDuelRankRight;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XCampDuelRankInfo();
		}
	}
}
