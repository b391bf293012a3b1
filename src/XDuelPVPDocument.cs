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

		public ClientQueryRankListRes RankInfo { get; private set; }

		public int RankProfession { get; private set; }

		public void OnGetRankInfo(ClientQueryRankListRes oRes, int profession)
		{
			this.RankInfo = oRes;
			this.RankProfession = profession;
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
