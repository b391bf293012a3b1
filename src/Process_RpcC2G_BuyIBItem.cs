/*
 * Routes the mall purchase reply three ways. An invalid-request code goes to the shared
 * invalid-request handler, and success goes to the mall document together with the request. Every
 * other code clears the mall document's isBuying flag and shows the code's text. The
 * invalid-request check comes first, so that code never reaches either later branch.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2G_BuyIBItem
    internal class Process_RpcC2G_BuyIBItem
    {
        public static void OnReply(IBBuyItemReq oArg, IBBuyItemRes oRes)
        {
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                // Yields the handler class's full name, here XMainClient.Process_RpcC2G_BuyIBItem,
                // so the invalid-request handler knows which reply raised it.
                string strFunc = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFunc);

                return;
            }
            if (oRes.errorcode == ErrorCode.ERR_SUCCESS)
            {
                XDocuments.GetSpecificDocument<XGameMallDocument>(XGameMallDocument.uuID).OnResBuyItem(oArg, oRes);
            }
            else
            {
                XDocuments.GetSpecificDocument<XGameMallDocument>(XGameMallDocument.uuID).isBuying = false;
                // This handler converts the code to text before showing it; the atlas handlers
                // pass the code itself to ShowSystemTip.
                var errorStr = XStringDefineProxy.GetString(oRes.errorcode);
                XSingleton<UiUtility>.singleton.ShowSystemTip(errorStr, "fece00");
            }
        }

        public static void OnTimeout(IBBuyItemReq oArg)
        {
        }
    }
}
