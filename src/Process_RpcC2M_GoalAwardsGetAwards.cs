/*
 * Handles the goal-award claim reply. A failure shows its code as a tip; success passes the goal
 * id from the request and the gotten-award index from the reply to OnClaimedAchieve.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2M_GoalAwardsGetAwards
    {
        public static void OnReply(TALNEVEX.GoalAwardsGetAwards_C2M oArg, TALNEVEX.GoalAwardsGetAwards_M2C oRes)
        {
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
            }
            else
            {
                XDocuments.GetSpecificDocument<XTargetRewardDocument>(XTargetRewardDocument.uuID).OnClaimedAchieve(oArg.goalAwardsID, oRes.gottenAwardsIndex);
            }
        }

        public static void OnTimeout(TALNEVEX.GoalAwardsGetAwards_C2M oArg)
        {

        }
    }
}
