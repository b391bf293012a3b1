/*
 * Item score ranking list, tagged ItemScoreRank, making XItemScoreRankInfo rows.
 */
namespace XMainClient
{
	public class XItemScoreRankList : XBaseRankList
	{
		public XItemScoreRankList()
		{
			type = XRankType.ItemScoreRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XItemScoreRankInfo();
		}
	}
}
