/*
 * Hands a rename reply, together with the original request, to the rename document without
 * checking its error code. A null reply instead shows a generic failure code.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_ChangeNameNew
	{

		public static void OnReply(ChangeNameArg oArg, ChangeNameRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
				return;
			}
			XRenameDocument specificDocument = XDocuments.GetSpecificDocument<XRenameDocument>(XRenameDocument.uuID);
			specificDocument.ReceivePlayerCostRename(oArg, oRes);
		}

		public static void OnTimeout(ChangeNameArg oArg)
		{
		}
	}
}
