using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XNightmareYardDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XNightmareYardDocument");

		public override uint ID
		{
			get
			{
				return XNightmareYardDocument.uuID;
			}
		}

		public static XNightmareYardDocument Doc
		{
			get
			{
				return XDocuments.GetSpecificDocument<XNightmareYardDocument>(XNightmareYardDocument.uuID);
			}
		}

		public XNightmareYardRankList RankList = new XNightmareYardRankList();

		// The profession the board was asked for.
		public int RankProfession { get; private set; }

		// A failed reply keeps the board as it was.
		public void OnGetRankInfo(ClientQueryRankListRes oRes, int profession)
		{
			if (XRankDocument.FillRankList(oRes, this.RankList))
			{
				this.RankProfession = profession;
			}
		}

		public NigArg AllPageRequest { get; private set; }

		public NigRes AllPageInfo { get; private set; }

		public uint NigNumByMonth { get; private set; }

		public void NigReqAllPageInfo()
		{
			RpcC2M_NigReqAll rpc = new RpcC2M_NigReqAll();
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void AllPageInfoResponse(NigArg oArg, NigRes oRes)
		{
			// A reply that never came leaves the last page info in place.
			if (oRes == null)
			{
				return;
			}
			this.AllPageRequest = oArg;
			this.AllPageInfo = oRes;
		}

		public void NigNumNtf(uint nignum)
		{
			this.NigNumByMonth = nignum;
		}
	}
}
