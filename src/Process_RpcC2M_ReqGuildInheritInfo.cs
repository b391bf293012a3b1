/*
 * Checks the inherit list reply for null and shows ERR_FAILED in that case. Otherwise it forwards
 * both request and result to XGuildInheritDocument.ReceiveInheritList.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2M_ReqGuildInheritInfo
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(ReqGuildInheritInfoArg oArg, ReqGuildInheritInfoRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }
            // Non-null results go to the document whatever their error code, because no code is
            // checked here.
            XDocuments.GetSpecificDocument<XGuildInheritDocument>(XGuildInheritDocument.uuID).ReceiveInheritList(oArg, oRes);
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(ReqGuildInheritInfoArg oArg)
        {
        }
    }
}
