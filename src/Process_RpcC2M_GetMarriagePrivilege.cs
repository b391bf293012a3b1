/*
 * Handles the marriage privilege reply. A missing response shows an ERR_FAILED tip, and an invalid
 * request reports this handler's type name. The handler itself checks for no other errors.
 */
using System.Reflection;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_GetMarriagePrivilege
	{
		public static void OnReply(GetMarriagePrivilegeArg oArg, GetMarriagePrivilegeRes oRes)
		{
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strFunName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFunName);
                return;
            }
            // Every other error code, ERR_SUCCESS included, is passed on, so XWeddingDocument
            // decides what success or failure means.
            XWeddingDocument.Doc.OnGetMarriagePrivilege(oRes.error);

        }
		public static void OnTimeout(GetMarriagePrivilegeArg oArg)
		{
		}
	}
}
