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

		// How many places the entrance board holds, the count its rank request asks for.
		public const uint MAX_RANK = 50u;

		public XBigMeleeRankList RankList = new XBigMeleeRankList();

		public void ReqRankData()
		{
			RpcC2M_QueryBigMeleeRank rpc = new RpcC2M_QueryBigMeleeRank();
			rpc.oArg.count = XBigMeleeEntranceDocument.MAX_RANK;
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void SetRankData(TALNEVEX.QueryMayhemRankArg oArg, TALNEVEX.QueryMayhemRankRes oRes)
		{
			this.RankList.SetRankData(oRes);
		}
	}
}
