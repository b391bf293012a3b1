/*
 * Handles the sweep-tower reply: an invalid request is reported under this class's full name,
 * success passes both the sent argument and the result to the expedition document, and any other
 * error becomes a system tip. A timeout does nothing.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_SweepTower
	{
		public static void OnReply(SweepTowerArg oArg, SweepTowerRes oRes)
		{
			if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.error == ErrorCode.ERR_SUCCESS)
			{
				XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID).SweepSingleTowerRes(oArg, oRes);
				return;
			}
			// Reached for every error code other than the two handled above.
			XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
		}

		public static void OnTimeout(SweepTowerArg oArg)
		{
		}
	}
}
