using System.Collections.Generic;

namespace XMainClient
{
	/// <summary>
	/// A board: its entries in the order of the reply and the player's own entry.
	/// </summary>
	public abstract class XBaseRankList
	{
		public XRankType type;

		public List<XBaseRankInfo> rankList = new List<XBaseRankInfo>();

		public XBaseRankInfo myRankInfo;

		public abstract XBaseRankInfo CreateNewInfo();

		public virtual XBaseRankInfo GetLatestMyRankInfo()
		{
			return myRankInfo;
		}
	}
}
