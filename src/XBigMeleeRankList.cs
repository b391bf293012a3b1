using XUtliPoolLib;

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

		// The reply's rows in its order; the player's own row is the one with the player's role, or
		// an empty one off the board.
		public void SetRankData(TALNEVEX.QueryMayhemRankRes oRes)
		{
			this.rankList.Clear();
			this.myRankInfo = null;
			ulong roleID = XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID;
			for (int i = 0; i < oRes.ranklist.Count; i++)
			{
				XBigMeleeRankInfo info = new XBigMeleeRankInfo();
				info.ProcessData(oRes.ranklist[i]);
				this.rankList.Add(info);
				if (info.id == roleID)
				{
					this.myRankInfo = info;
				}
			}
			if (this.myRankInfo == null)
			{
				XBigMeleeRankInfo mine = new XBigMeleeRankInfo();
				mine.InitMyData();
				mine.rank = XRankDocument.INVALID_RANK;
				this.myRankInfo = mine;
			}
		}
	}
}
