/*
 * Passes the give-up reply to XGuildDailyTaskDocument.OnGiveUpTask. The request argument is not
 * forwarded, so the document works from the result alone.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2G_DailyTaskGiveUp
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(DailyTaskGiveUpArg oArg, DailyTaskGiveUpRes oRes)
        {
            XGuildDailyTaskDocument.Doc.OnGiveUpTask(oRes);
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(DailyTaskGiveUpArg oArg)
        {
        }
    }
}
