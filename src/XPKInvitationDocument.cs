/*
 * Holds PK invitation state: the last successful fight request with its reply, the latest
 * invitation notice, and the notice sent before entering the fight scene. Fight replies are
 * checked here, so on failure a tip shows and the previous request and reply stay as they were.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XPKInvitationDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XPKInvitationDocument");

		public override uint ID
		{
			get
			{
				return XPKInvitationDocument.uuID;
			}
		}

		public InvFightArg LastRequest { get; private set; }

		public InvFightRes PKInfo { get; private set; }

		public InvFightPara Invitation { get; private set; }

		public InvFightBefESpara EnterSceneInfo { get; private set; }

		public void OnGetPKInfo(InvFightArg oArg, InvFightRes oRes)
		{
			// The handler passes every error code but a rejected request on to here.
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			this.LastRequest = oArg;
			this.PKInfo = oRes;
		}

		public void PKInvitationNotify(PtcM2C_InvFightNotify roPtc)
		{
			this.Invitation = roPtc.Data;
		}

		public void EnterFightScene(PtcG2C_InvFightBefEnterSceneNtf roPtc)
		{
			this.EnterSceneInfo = roPtc.Data;
		}
	}
}
