using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XBackFlowDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XBackFlowDocument");

		public override uint ID
		{
			get { return XBackFlowDocument.uuID; }
		}

		public static XBackFlowDocument Doc
		{
			get { return XSingleton<XGame>.singleton.Doc.GetXComponent(XBackFlowDocument.uuID) as XBackFlowDocument; }
		}

		/// <summary>Set when the server opens the back-flow event; no back-flow dialog is in this build to show it.</summary>
		public bool BackFlowOpen;

		public void ShowBackFlowDlg()
		{
			this.BackFlowOpen = true;
		}

		// Set once the server has accepted the role chosen for the charge back.
		public bool ChargeBackRoleSelected { get; private set; }

		public WorldLevel WorldLevelInfo { get; private set; }

		public void OnGetSelectRoleReply()
		{
			this.ChargeBackRoleSelected = true;
		}

		public void OnGetWorldLevelNotify(PtcG2C_WorldLevelNtf2Client roPtc)
		{
			this.WorldLevelInfo = roPtc.Data;
		}
	}
}
