/*
 * Handles the reply to a password protection change in order: a null reply, an invalid request and
 * any other error each show feedback and stop, while success shows a confirmation tip and marks
 * the password as verified and not skipped.
 */
using System.Reflection;
using UnityEngine;
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_ChangePasswordProtect
	{
		public static void OnReply(ChangePasswordProtectArg oArg, ChangePasswordProtectRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.errorCode == ErrorCode.ERR_INVALID_REQUEST)
			{
				// The reflected type name of this handler is what the invalid-request handler
				// receives to identify the source.
				string fullName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.errorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
				return;
			}
			XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TWOLEVELPASSWORD_SET_SUCCESS"), "fece00");
            XOptionsDocument.Doc.IsVerifiedPassword = true;
            XOptionsDocument.Doc.IsSkipPassword = false;
		}

		public static void OnTimeout(ChangePasswordProtectArg oArg)
		{
		}
	}
}
