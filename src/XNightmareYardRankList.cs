/*
 * Nightmare ranking list, tagged NightmareRank, making XNightmareRankInfo rows.
 */
namespace XMainClient
{
	public class XNightmareYardRankList : XBaseRankList
	{
		public XNightmareYardRankList()
		{
			type = XRankType.NightmareRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XNightmareRankInfo();
		}
	}
}
