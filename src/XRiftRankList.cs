/*
 * Rift ranking list, tagged RiftRank, making XRiftRankInfo rows.
 */
namespace XMainClient
{
	public class XRiftRankList : XBaseRankList
	{
		public XRiftRankList()
		{
			type = XRankType.RiftRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XRiftRankInfo();
		}
	}
}
