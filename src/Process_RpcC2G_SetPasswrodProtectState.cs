/*
 * Handles the reply to a two-level password protection request. A null reply or a non-success code
 * shows a failure tip and stops there. On success, the operation type from the request picks the
 * confirmation string: 1 set, 2 force close, 3 close force close, 4 close. The reply is then
 * stored through XOptionsDocument.SetTwoLevelPasswordData. Types outside 1 to 4 show nothing and
 * store nothing.
 */
using TALNEVEX;
using UILib;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_SetPasswrodProtectState
	{
		public static void OnReply(SetPasswrodProtectStateArg oArg, SetPasswrodProtectStateRes oRes)
		{
			// A null reply has no code of its own, so it is reported as ERR_FAILED.
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.errorCode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorCode, "fece00");
				return;
			}
			if (oArg.operatorType == 1u)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TWOLEVELPASSWORD_SET_SUCCESS"), "fece00");
				// Only the set operation marks the password verified and turns skipping off, and
				// both flags are changed before the reply data is stored.
				XOptionsDocument.Doc.IsVerifiedPassword = true;
				XOptionsDocument.Doc.IsSkipPassword = false;
				XOptionsDocument.Doc.SetTwoLevelPasswordData(oRes);
			}
			else
			{
				if (oArg.operatorType == 2u)
				{
					XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TWOLEVELPASSWORD_FORCECLOSE_SUCCESS"), "fece00");
					XOptionsDocument.Doc.SetTwoLevelPasswordData(oRes);
				}
				else
				{
					if (oArg.operatorType == 3u)
					{
						XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TWOLEVELPASSWORD_CLOSEFORCECLOSE_SUCCESS"), "fece00");
						XOptionsDocument.Doc.SetTwoLevelPasswordData(oRes);
					}
					else
					{
						if (oArg.operatorType == 4u)
						{
							XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("TWOLEVELPASSWORD_CLOSE_SUCCESS"), "fece00");
							XOptionsDocument.Doc.SetTwoLevelPasswordData(oRes);
						}
					}
				}
			}
		}

		/// <summary>
		/// A timeout gives no tip and makes no state change.
		/// </summary>
		public static void OnTimeout(SetPasswrodProtectStateArg oArg)
		{
		}
	}
}
