/*
 * Handles the reply to a payment notice. A missing reply shows the generic failure error code, and
 * an invalid-request errcode is reported with this class's full name. Any other reply goes,
 * together with its original argument, to the recharge document.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;

namespace XMainClient
{
    class Process_RpcC2M_PayNotify
    {
        public static void OnReply(TALNEVEX.PayNotifyArg oArg, TALNEVEX.PayNotifyRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            if (oRes.errcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string oMethod = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(oMethod);
                return;
            }

            XDocuments.GetSpecificDocument<XRechargeDocument>(XRechargeDocument.uuID).OnPayNotify(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.PayNotifyArg oArg)
        {
        }
    }
}
