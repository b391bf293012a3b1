/*
 * Handles the reply to an accept-or-refuse inherit request. A null result shows ERR_FAILED, and
 * ERR_INVALID_REQUEST is reported together with this handler's type name. Any other result goes to
 * XGuildInheritDocument, chosen by the refuse flag of the original request.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2M_AceptGuildInherit
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(AceptGuildInheritArg oArg, AceptGuildInheritRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                // ReflectedType of the running method is this handler class, so its full name
                // identifies which handler received the invalid request.
                string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
                return;
            }
            // Error codes other than ERR_INVALID_REQUEST still reach the document below.
            var doc = XDocuments.GetSpecificDocument<XGuildInheritDocument>(XGuildInheritDocument.uuID);
            // A refusal removes only the entry for oArg.roleId, while an acceptance passes both
            // the request and the result on.
            if(oArg.refuse)
                doc.ReceiveDelOneInherit(oArg.roleId);
            else
                doc.ReceiveAccpetInherit(oArg, oRes);
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(AceptGuildInheritArg oArg)
        {
        }
    }
}
