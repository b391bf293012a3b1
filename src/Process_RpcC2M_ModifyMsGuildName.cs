/*
 * Handles the guild rename reply and only shows errors. A null reply shows ERR_FAILED, an invalid
 * request is reported under this class's full name, and any other failure code appears as a tip.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_ModifyMsGuildName
	{
		public static void OnReply(ModifyArg oArg, ModifyRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				// ReflectedType of the running method is this class, so the report names this
				// handler.
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
				return;
			}
			// Success is left to PtcM2C_ModifyGuildNameNtf, which brings the new name.
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
			}
		}

		public static void OnTimeout(ModifyArg oArg)
		{
		}
	}
}
