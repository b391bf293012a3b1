/*
 * Pet ranking list, tagged PetRank, making XPetRankInfo rows.
 */
namespace XMainClient
{
	public class XPetRankList : XBaseRankList
	{
		public XPetRankList()
		{
			type = XRankType.PetRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XPetRankInfo();
		}
	}
}
