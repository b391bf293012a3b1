using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDuelPVPDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDuelPVPDocument");

		public override uint ID
		{
			get
			{
				return XDuelPVPDocument.uuID;
			}
		}

		public XDuelPVPRankList RankList = new XDuelPVPRankList();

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

		// The duel main panel's data, as the last reply carried it.
		public DuelRes MainPanelInfo { get; private set; }

		public void ReqDuePvPMainPanelInfo()
		{
			RpcC2M_DuelReqAll rpc = new RpcC2M_DuelReqAll();
			XSingleton<XClientNetwork>.singleton.Send(rpc);
		}

		public void ResDuePvPMainPanelInfo(DuelRes oRes)
		{
			this.MainPanelInfo = oRes;
		}

		// The roles of the duel being entered, as the server last sent them.
		public List<UnitAppearance> PkRoleInfo { get; private set; } = new List<UnitAppearance>();

		public void SetPkRoleInfo(List<UnitAppearance> roles)
		{
			this.PkRoleInfo = roles;
		}
	}
}
