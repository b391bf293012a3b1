/*
 * Reply handler for refreshing the weekly task list. On success the sent argument and the reply
 * both go to OnRefreshTaskList on the bounty document; otherwise the result code appears as a
 * system tip.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_RefreshWeeklyTask
    {
        public static void OnReply(TALNEVEX.RefreshWeeklyTaskArg oArg, TALNEVEX.RefreshWeeklyTaskRes oRes)
        {
            if (oRes.result == ErrorCode.ERR_SUCCESS)
            {
                XGuildWeeklyBountyDocument.Doc.OnRefreshTaskList(oArg, oRes);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
            }
        }

        public static void OnTimeout(TALNEVEX.RefreshWeeklyTaskArg oArg)
        {

        }
    }
}
