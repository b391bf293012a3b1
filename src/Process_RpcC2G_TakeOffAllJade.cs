/*
 * Handles the reply to taking off all jade: an invalid request is reported under this class's full
 * name, any other failure code is shown as a system tip, and a success needs no action in this
 * handler.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_TakeOffAllJade
	{
		public static void OnReply(TakeOffAllJadeArg oArg, TakeOffAllJadeRes oRes)
		{
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			// Success falls through with nothing to do, so only failure codes reach the tip.
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
		}

		public static void OnTimeout(TakeOffAllJadeArg oArg)
		{
		}
	}
}
