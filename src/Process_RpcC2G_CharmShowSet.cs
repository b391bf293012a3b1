/*
 * Shows the error number from the set-outlook reply, cast to ErrorCode, through ShowErrorCode on
 * every reply, success included.
 */
using TALNEVEX;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2G_CharmShowSet
	{
		public static void OnReply(CharmShowOutLook oArg, ErrorInfo oRes)
		{
            XSingleton<UiUtility>.singleton.ShowErrorCode((ErrorCode)oRes.errorno);
        }

		public static void OnTimeout(CharmShowOutLook oArg)
		{

		}
	}
}
