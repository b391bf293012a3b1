/*
 * Stores the experience find-back state: the latest find-back data notice, and the last successful
 * find-back request with its reply. A failed reply shows its error and keeps the previous request
 * and reply.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XFindExpDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XFindExpDocument");

		public static XFindExpDocument Doc
		{
			get
			{
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XFindExpDocument.uuID) as XFindExpDocument;
			}
		}

		public override uint ID
		{
			get
			{
				return XFindExpDocument.uuID;
			}
		}

		public ExpFindBackArg LastFindBackArg;

		public ExpFindBackRes LastFindBackRes;

		public ExpFindBackData ExpInfo;

		public void OnReplyExpFindBack(ExpFindBackArg oArg, ExpFindBackRes oRes)
		{
			// The handler stops only the invalid-request code; every other failure is shown here.
			if (oRes.error != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
				return;
			}
			this.LastFindBackArg = oArg;
			this.LastFindBackRes = oRes;
		}

		public void OnGetExpInfo(PtcG2C_ExpFindBackNtf roPtc)
		{
			// Each notice replaces the earlier data without any check.
			this.ExpInfo = roPtc.Data;
		}
	}
}
