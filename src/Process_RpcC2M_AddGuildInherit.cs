/*
 * Handles the reply to an add-inherit request. A null result shows the generic ERR_FAILED code,
 * and ERR_INVALID_REQUEST is reported with this class's full name and stops there. Every other
 * result, together with the original request, goes to XGuildInheritDocument.ReceiveReqInherit.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2M_AddGuildInherit
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(AddGuildInheritArg oArg, AddGuildInheritRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                // The type name comes from reflection on the running method, so it follows this
                // class if it is renamed.
                string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
                return;
            }
            // Error codes other than ERR_INVALID_REQUEST are left for the document to handle.
            XDocuments.GetSpecificDocument<XGuildInheritDocument>(XGuildInheritDocument.uuID).ReceiveReqInherit(oArg, oRes);
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(AddGuildInheritArg oArg)
        {
        }
    }
}
