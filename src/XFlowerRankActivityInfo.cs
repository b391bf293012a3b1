namespace XMainClient
{
	// The base entry from each RankData record, valued by its flowers as the day's board's entries are.
	public class XFlowerRankActivityInfo : XFlowerRankNormalInfo
	{
	}
}
