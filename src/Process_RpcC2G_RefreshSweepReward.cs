/*
 * Handles a sweep-reward refresh reply, first showing any error code other than success as a
 * system tip; a timeout takes no action.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2G_RefreshSweepReward
    {
        public static void OnReply(TALNEVEX.RefreshSweepRewardArg oArg, TALNEVEX.RefreshSweepRewardRes oRes)
        {
            if(oRes.error != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
            }
            // This runs after both success and failure, since there is no return above, so the
            // expedition document always receives the error code with the refresh result.
            XExpeditionDocument expeditionDoc = XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID);
            expeditionDoc.RefreshSingleSweepRewardRes(oRes.error, oRes.refreshResult);
        }

        public static void OnTimeout(TALNEVEX.RefreshSweepRewardArg oArg)
        {

        }
    }
}
