/*
 * Sky arena ranking list, tagged SkyArenaRank, making XSkyArenaRankInfo rows.
 */
namespace XMainClient
{
	public class XSkyArenaList : XBaseRankList
	{
		public XSkyArenaList()
		{
			type = XRankType.SkyArenaRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XSkyArenaRankInfo();
		}
	}
}
