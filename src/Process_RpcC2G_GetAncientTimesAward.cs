/*
 * Handles the ancient-times award reply in three ways. An invalid-request error reports this
 * class's full type name through OnGetInvalidRequest. Success passes the reward to the ancient
 * document's ResPoint. Any other error is shown with ShowErrorCode.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    internal class Process_RpcC2G_GetAncientTimesAward
    {
        public static void OnReply(AncientTimesArg oArg, AncientTimesRes oRes)
        {
            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
            {
                // GetCurrentMethod().ReflectedType gives the enclosing class, here
                // XMainClient.Process_RpcC2G_GetAncientTimesAward.
                string functionName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(functionName);
                return;
            }

            if (oRes.error == ErrorCode.ERR_SUCCESS)
            {
                XAncientDocument doc = XDocuments.GetSpecificDocument<XAncientDocument>(XAncientDocument.uuID);
                doc.ResPoint(oRes.reward);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(oRes.error);
            }
        }

        public static void OnTimeout(AncientTimesArg oArg)
        {

        }
    }
}
