/*
 * Reply handler for the weekly-task info request. On success the reply goes to the guild
 * weekly-bounty document; otherwise the result code is shown as a system tip.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_GetWeeklyTaskInfo
    {
        public static void OnReply(TALNEVEX.GetWeeklyTaskInfoArg oArg, TALNEVEX.GetWeeklyTaskInfoRes oRes)
        {
            if (oRes.result == ErrorCode.ERR_SUCCESS)
            {
                XGuildWeeklyBountyDocument.Doc.OnGetWeeklyTaskInfo(oRes);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
            }
        }

        public static void OnTimeout(TALNEVEX.GetWeeklyTaskInfoArg oArg)
        {

        }
    }
}
