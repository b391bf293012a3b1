/*
 * After an error-free ReplyPartyExchangeItemOpt reply, updates the request list by the
 * operate_type that was sent: type 2 calls RemoveList(true, 0), every other type removes the entry
 * for lauch_role_id, and type 3 also hides RequestDlg first.
 */
using System.Reflection;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUpdater;
using XUtliPoolLib;
namespace XMainClient
{
    class Process_RpcC2G_ReplyPartyExchangeItemOpt
    {
        public static void OnReply(ReplyPartyExchangeItemOptArg oArg, ReplyPartyExchangeItemOptRes oRes)
        {
            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strFuncName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFuncName);
                return;
            }
            if (oRes.result != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
                return;
            }
            XRequestDocument doc = XDocuments.GetSpecificDocument<XRequestDocument>(XRequestDocument.uuID);
            // Type 3 is not an exclusive branch: after hiding the dialog it still reaches the
            // check below, where the else branch runs for it.
            if(oArg.operate_type == 3)
            {               
                RequestDlg.singleton.SetVisibleWithAnimation(false, null);
            }
            if(oArg.operate_type == 2)
            {
                // Example: operate_type 2 gives RemoveList(true, 0UL); operate_type 3 gives the
                // hide followed by RemoveList(false, lauch_role_id).
                doc.RemoveList(true, 0UL);
            }
            else
            {
                doc.RemoveList(false, oArg.lauch_role_id);
                return;
            }
        }
        public static void OnTimeout(ReplyPartyExchangeItemOptArg oArg)
        {
        }
    }
}
