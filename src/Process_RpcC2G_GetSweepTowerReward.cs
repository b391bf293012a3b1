/*
 * Handles a sweep-tower reward reply. On success, GetSweepSingleTowerRewardRes is called on the
 * expedition document without any reply data; any other error code is shown as a system tip; a
 * timeout takes no action.
 */
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2G_GetSweepTowerReward
    {
        public static void OnReply(TALNEVEX.GetSweepTowerRewardArg oArg, TALNEVEX.GetSweepTowerRewardRes oRes)
        {
            if(oRes.error == ErrorCode.ERR_SUCCESS)
            {
                XExpeditionDocument expeditionDoc = XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID);
                expeditionDoc.GetSweepSingleTowerRewardRes();
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
            }
        }

        public static void OnTimeout(TALNEVEX.GetSweepTowerRewardArg oArg)
        {

        }
    }
}
