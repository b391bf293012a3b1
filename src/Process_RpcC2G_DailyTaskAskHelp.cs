/*
 * Routes the ask-for-help reply by the task type that was sent in the request. Daily tasks go to
 * XGuildDailyTaskDocument, and every other type goes to XGuildWeeklyBountyDocument.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2G_DailyTaskAskHelp
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(DailyTaskAskHelpArg oArg, DailyTaskAskHelpRes oRes)
        {
            // Any task_type other than PeriodTaskType_Daily falls into the weekly bounty branch,
            // including enum values added later.
            if (oArg.task_type == PeriodTaskType.PeriodTaskType_Daily)
            {
                XGuildDailyTaskDocument.Doc.OnGetDailyHelpReply(oArg, oRes);
            }
            else
            {
                XGuildWeeklyBountyDocument.Doc.OnGetWeeklyHelpReply(oArg, oRes);
            }
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(DailyTaskAskHelpArg oArg)
        {
        }
    }
}
