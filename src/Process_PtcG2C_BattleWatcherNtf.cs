/*
 * Forwards the battle watcher notification payload to the spectate level reward document through
 * SetData.
 */
namespace XMainClient
{
    internal class Process_PtcG2C_BattleWatcherNtf
    {
        public static void Process(PtcG2C_BattleWatcherNtf roPtc)
        {
            XDocuments.GetSpecificDocument <XSpectateLevelRewardDocument>(XSpectateLevelRewardDocument.uuID).SetData(roPtc.Data);
        }
    }
}
