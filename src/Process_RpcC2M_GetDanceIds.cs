/*
 * Shows a generic failure code when the dance ID reply is missing. Otherwise it passes the whole
 * response to XDanceDocument through its static Doc accessor.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_GetDanceIds
	{
		public static void OnReply(GetDanceIdsArg oArg, GetDanceIdsRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}

            // No error field is checked here, so every non-null reply reaches the document.
            XDanceDocument.Doc.OnGetDanceIDs(oRes);
		}
		public static void OnTimeout(GetDanceIdsArg oArg)
		{
		}
	}
}
