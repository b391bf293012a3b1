/*
 * Handles the ItemFindBack reply. On success the welfare document's OnGetRewardFindBack receives
 * the original request, not the reply. Any other value of the reply's error field is shown as a
 * system tip.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2G_ItemFindBack
    internal class Process_RpcC2G_ItemFindBack
    {
        public static void OnReply(ItemFindBackArg oArg, ItemFindBackRes oRes)
        {
            if (oRes.error == ErrorCode.ERR_SUCCESS)
            {
                XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID).OnGetRewardFindBack(oArg);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
            }
        }

        public static void OnTimeout(ItemFindBackArg oArg)
        {
        }
    }
}
