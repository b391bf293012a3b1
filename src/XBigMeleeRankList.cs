namespace XMainClient
{
	/// <summary>
	/// Big melee board creating XBigMeleeRankInfo entries.
	/// </summary>
	public class XBigMeleeRankList : XBaseRankList
	{
		public XBigMeleeRankList()
		{
			type = XRankType.BigMeleeRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XBigMeleeRankInfo();
		}
	}
}
