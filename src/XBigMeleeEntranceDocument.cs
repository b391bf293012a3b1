using XUtliPoolLib;

namespace XMainClient
{
	internal class XBigMeleeEntranceDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBigMeleeEntranceDocument");

		public override uint ID
		{
			get
			{
				return XBigMeleeEntranceDocument.uuID;
			}
		}

		// The ready-scene group the enter reply assigned.
		public int GroupID;

		// How many places the entrance board holds: the count its last rank request asked for.
		public static uint MAX_RANK { get; private set; }

		public XBigMeleeRankList RankList = new XBigMeleeRankList();

		public void ReqRankData(uint count)
		{
			XBigMeleeEntranceDocument.MAX_RANK = count;
			RpcC2M_QueryBigMeleeRank rpc = new RpcC2M_QueryBigMeleeRank();
			rpc.oArg.count = count;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		// The reply's rows in its order; the player's own row is the one with the player's role, or
		// an empty one off the board.
		public void SetRankData(TALNEVEX.QueryMayhemRankArg oArg, TALNEVEX.QueryMayhemRankRes oRes)
		{
			this.RankList.rankList.Clear();
			this.RankList.myRankInfo = null;
			ulong roleID = XSingleton<XAttributeMgr>.singleton.XPlayerData.RoleID;
			for (int i = 0; i < oRes.ranklist.Count; i++)
			{
				XBigMeleeRankInfo info = new XBigMeleeRankInfo();
				info.ProcessData(oRes.ranklist[i]);
				this.RankList.rankList.Add(info);
				if (info.id == roleID)
				{
					this.RankList.myRankInfo = info;
				}
			}
			if (this.RankList.myRankInfo == null)
			{
				XBigMeleeRankInfo mine = new XBigMeleeRankInfo();
				mine.InitMyData();
				mine.rank = XRankDocument.INVALID_RANK;
				this.RankList.myRankInfo = mine;
			}
		}
	}
}
