/*
 * Handles the reset-tower reply in three branches: an invalid request is reported under this
 * class's full name, success tells the expedition document to apply the reset, and any other error
 * becomes a system tip. A timeout does nothing.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_ResetTower
	{
		public static void OnReply(ResetTowerArg oArg, ResetTowerRes oRes)
		{
			if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.error == ErrorCode.ERR_SUCCESS)
			{
				XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).ResetSingleTowerRes();
				return;
			}
			// Reached for every error code other than the invalid-request and success codes above.
			XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
		}

		public static void OnTimeout(ResetTowerArg oArg)
		{
		}
	}
}
