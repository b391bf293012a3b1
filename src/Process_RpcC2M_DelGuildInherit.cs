/*
 * Checks the delete-inherit reply for null and shows ERR_FAILED in that case. Otherwise it passes
 * only the result to XGuildInheritDocument.ReceiveDelInherit.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2M_DelGuildInherit
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(DelGuildInheritArg oArg, DelGuildInheritRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }
            // Every non-null result, whatever its error code, goes to the document, and the
            // request argument is not passed.
            XDocuments.GetSpecificDocument<XGuildInheritDocument>(XGuildInheritDocument.uuID).ReceiveDelInherit(oRes);
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(DelGuildInheritArg oArg)
        {
        }
    }
}
