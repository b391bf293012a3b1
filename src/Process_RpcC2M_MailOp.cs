/*
 * Handles a mail operation reply. Null replies and invalid-request replies stop after being
 * reported. A success reply goes to the mail document together with the request. On any other
 * error the error code is shown, and when the request's optype is 3, ReqMailInfo is called on the
 * mail document first.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_MailOp
	{

		public static void OnReply(MailOpArg oArg, MailOpRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.errorcode == ErrorCode.ERR_SUCCESS)
			{
				XDocuments.GetSpecificDocument<XMailDocument>(XMailDocument.uuID).ResMailOP(oArg, oRes);
				return;
			}
			if (oArg.optype == 3u)
			{
				XDocuments.GetSpecificDocument<XMailDocument>(XMailDocument.uuID).ReqMailInfo();
			}
			XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.errorcode);
		}

		public static void OnTimeout(MailOpArg oArg)
		{
		}
	}
}
