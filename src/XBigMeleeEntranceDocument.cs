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

		public void SetRankData(TALNEVEX.QueryMayhemRankArg oArg, TALNEVEX.QueryMayhemRankRes oRes)
		{
			this.RankList.SetRankData(oRes);
		}
	}
}
