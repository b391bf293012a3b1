/*
 * Stores guild approval data from the server: the approval setting, the application list, the last
 * approval with its request, and the guild brief. Every reply with a result code shows the code
 * through ShowErrorCode on failure and keeps the earlier value. The setting starts as a new
 * default object rather than null.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildApproveDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildApproveDocument");

		public override uint ID
		{
			get
			{
				return XGuildApproveDocument.uuID;
			}
		}

		public GuildApproveSetting ApproveSetting { get; private set; } = new GuildApproveSetting();

		public FetchGAPPRes ApproveList { get; private set; }

		public GuildApprovalArg LastApprovalArg { get; private set; }

		public GuildApprovalRes LastApprovalRes { get; private set; }

		public GuildBriefRes GuildBrief { get; private set; }

		public void OnSetApprove(GuildApproveSetting data)
		{
			// The setting notice has no result code and is taken as sent.
			this.ApproveSetting = data;
		}

		public void OnGetApproveList(FetchGAPPRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.ApproveList = oRes;
		}

		public void OnApprove(GuildApprovalArg oArg, GuildApprovalRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			// The request and the reply are stored together and only on success, so
			// LastApprovalArg always matches LastApprovalRes.
			this.LastApprovalArg = oArg;
			this.LastApprovalRes = oRes;
		}

		public void OnGuildBrief(GuildBriefRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.GuildBrief = oRes;
		}
	}
}
