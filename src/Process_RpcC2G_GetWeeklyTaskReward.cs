/*
 * Reply handler for claiming a weekly-task reward. On success OnGetWeeklyTaskReward on the bounty
 * document gets both the sent argument and the reply; otherwise the result code is shown as a
 * system tip.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_GetWeeklyTaskReward
    {
        public static void OnReply(TALNEVEX.GetWeeklyTaskRewardArg oArg, TALNEVEX.GetWeeklyTaskRewardRes oRes)
        {
            if (oRes.result == ErrorCode.ERR_SUCCESS)
            {
                XGuildWeeklyBountyDocument.Doc.OnGetWeeklyTaskReward(oArg, oRes);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
            }
        }

        public static void OnTimeout(TALNEVEX.GetWeeklyTaskRewardArg oArg)
        {

        }
    }
}
