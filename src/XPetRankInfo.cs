namespace XMainClient
{
	// Filled by the base entry from each RankData record.
	public class XPetRankInfo : XBaseRankInfo
	{
	}
}
