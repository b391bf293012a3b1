/*
 * Passes the guild boss encouragement count from the notification to
 * XGuildDragonDocument.OnNotifyEncourage.
 */
namespace XMainClient
{
    internal class Process_PtcG2C_NotifyGuildBossAddAttr
    {
        public static void Process(PtcG2C_NotifyGuildBossAddAttr roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildDragonDocument>(XGuildDragonDocument.uuID).OnNotifyEncourage(roPtc.Data.count);
        }
    }
}
