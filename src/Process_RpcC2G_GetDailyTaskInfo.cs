/*
 * Stores the fetched daily task list in XGuildDailyTaskDocument, then asks XActivityDocument to
 * update its day count.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2G_GetDailyTaskInfo
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(GetDailyTaskInfoArg oArg, GetDailyTaskInfoRes oRes)
        {
            XGuildDailyTaskDocument doc = XGuildDailyTaskDocument.Doc;
            doc.OnGetDailyTasks(oRes);

            // The activity update runs second, after the task document has already taken the
            // reply.
            XActivityDocument activityDoc = XActivityDocument.Doc;
            activityDoc.OnGetDayCount();
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(GetDailyTaskInfoArg oArg)
        {
        }
    }
}
