/*
 * Handles the use-guild-buff reply. A null reply shows a generic failure code, and an
 * invalid-request error is reported with this class's full name. Every other reply, failed or not,
 * goes with its request to the guild resource contention buff document.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_UseGuildBuff
	{

		public static void OnReply(UseGuildBuffArg oArg, UseGuildBuffRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			XGuildResContentionBuffDocument.Doc.OnGetUseGuildBuffResult(oArg, oRes);
		}

		public static void OnTimeout(UseGuildBuffArg oArg)
		{
		}
	}
}
