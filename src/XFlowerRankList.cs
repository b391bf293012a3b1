/*
 * Two flower ranking lists, today and activity, each tagged with its own rank type and making its
 * own row class, XFlowerRankNormalInfo or XFlowerRankActivityInfo.
 */
namespace XMainClient
{
	public class XFlowerRankNormalList : XBaseRankList
	{
		public XFlowerRankNormalList()
		{
			type = XRankType.FlowerTodayRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XFlowerRankNormalInfo();
		}
	}

	public class XFlowerRankActivityList : XBaseRankList
	{
		public XFlowerRankActivityList()
		{
			type = XRankType.FlowerActivityRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XFlowerRankActivityInfo();
		}
	}
}
