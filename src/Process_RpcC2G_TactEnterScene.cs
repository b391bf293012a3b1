/*
 * Turns a tact enter scene reply into user feedback only. A null reply shows a generic failure
 * tip, and an invalid-request result reports this class's name. Any other failure shows its own
 * code as a tip, and success does nothing here.
 */
using System.Reflection;
using UnityEngine;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_TactEnterScene
	{
		public static void OnReply(TALNEVEX.TactEnterSceneArg oArg, TALNEVEX.TactEnterSceneRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.result != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
				return;
			}
		}

		public static void OnTimeout(TALNEVEX.TactEnterSceneArg oArg)
		{
		}
	}
}
