/*
 * Hands both the reward request that was sent and the server's reply to
 * XGuildDailyTaskDocument.OnGetDailyTaskReward. No null or error-code check is made at this level.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2G_GetDailyTaskReward
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(GetDailyTaskRewardArg oArg, GetDailyTaskRewardRes oRes)
        {
            XGuildDailyTaskDocument.Doc.OnGetDailyTaskReward(oArg, oRes);
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(GetDailyTaskRewardArg oArg)
        {
        }
    }
}
