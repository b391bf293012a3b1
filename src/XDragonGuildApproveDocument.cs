/*
 * Keeps the dragon guild approval data: the approve setting, the fetched application list and the
 * last approval request with its reply. A failing reply shows its error code and leaves the stored
 * values as they were.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XDragonGuildApproveDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XDragonGuildApproveDocument");

		public override uint ID
		{
			get
			{
				return XDragonGuildApproveDocument.uuID;
			}
		}

		/// <summary>
		/// Starts as an empty setting, so readers get a non-null value before the server sends one.
		/// </summary>
		public DragonGuildApproveSetting ApproveSetting { get; private set; } = new DragonGuildApproveSetting();

		public FetchDGAppRes ApproveList { get; private set; }

		public DragonGuildApprovalArg LastApprovalArg { get; private set; }

		public DragonGuildApprovalRes LastApprovalRes { get; private set; }

		public void OnSetApprove(DragonGuildApproveSetting setting)
		{
			this.ApproveSetting = setting;
		}

		public void OnGetApproveList(FetchDGAppRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.ApproveList = oRes;
		}

		public void OnApprove(DragonGuildApprovalArg oArg, DragonGuildApprovalRes oRes)
		{
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.result);
				return;
			}
			this.LastApprovalArg = oArg;
			this.LastApprovalRes = oRes;
		}
	}
}
