/*
 * Handles the find-back info reply. On success the reply itself goes to the welfare document's
 * OnGetRewardInfo. Any other error value is shown as a system tip, and the document is not called.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2G_ItemFindBackInfo
    internal class Process_RpcC2G_ItemFindBackInfo
    {
        public static void OnReply(ItemFindBackInfoArg oArg, ItemFindBackInfoRes oRes)
        {
            if(oRes.error == ErrorCode.ERR_SUCCESS)
            {
                XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID).OnGetRewardInfo(oRes);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
            }
        }

        public static void OnTimeout(ItemFindBackInfoArg oArg)
        {
        }
    }
}
