/*
 * Dragon guild ranking list, tagged DragonGuildRank, making XDragonGuildRankInfo rows.
 */
namespace XMainClient
{
	public class XDragonGuildRankList : XBaseRankList
	{
		public XDragonGuildRankList()
		{
			type = XRankType.DragonGuildRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XDragonGuildRankInfo();
		}
	}
}
