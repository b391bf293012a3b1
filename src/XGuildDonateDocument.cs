/*
 * Caches the guild donation info and the latest successful member donation reply. Other code
 * reaches the instance through Doc.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildDonateDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildDonateDocument");

		public override uint ID
		{
			get
			{
				return XGuildDonateDocument.uuID;
			}
		}

		public static XGuildDonateDocument Doc
		{
			get
			{
				// The as cast yields null when the component under uuID is not of this type.
				return XSingleton<XGame>.singleton.Doc.GetXComponent(XGuildDonateDocument.uuID) as XGuildDonateDocument;
			}
		}

		public GetGuildDonateInfoRes DonateInfo { get; private set; }

		public DonateMemberItemRes LastDonate { get; private set; }

		public void OnGetDonateInfo(GetGuildDonateInfoRes oRes)
		{
			// Stored as received, with no result check, replacing the previous info.
			this.DonateInfo = oRes;
		}

		// The reply handler passes failures on too, so the result is checked here.
		public void OnGetDonateMemberReply(DonateMemberItemArg oArg, DonateMemberItemRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				// On failure LastDonate keeps the previous successful donation.
				return;
			}
			this.LastDonate = oRes;
		}
	}
}
