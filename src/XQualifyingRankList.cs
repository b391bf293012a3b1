/*
 * Qualifying ranking list, tagged QualifyingRank, making XQualifyingRankInfo rows.
 */
namespace XMainClient
{
	public class XQualifyingRankList : XBaseRankList
	{
		public XQualifyingRankList()
		{
			type = XRankType.QualifyingRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XQualifyingRankInfo();
		}
	}
}
