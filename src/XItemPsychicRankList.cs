/*
 * Item psychic ranking list, tagged ItemPsychicRank, making XItemPsychicRankInfo rows.
 */
namespace XMainClient
{
	public class XItemPsychicRankList : XBaseRankList
	{
		public XItemPsychicRankList()
		{
			type = XRankType.ItemPsychicRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XItemPsychicRankInfo();
		}
	}
}
