namespace XMainClient
{
	// Filled by the base entry from each RankData record.
	public class XFlowerRankActivityInfo : XBaseRankInfo
	{
	}
}
