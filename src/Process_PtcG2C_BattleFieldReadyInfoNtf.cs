/*
 * Applies a battle-field ready-info packet in three steps. Failed and end flags that are present
 * and true drive the wait handler. The time always goes to the sky-arena entrance document, and a
 * present round refreshes the map name.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_PtcG2C_BattleFieldReadyInfoNtf
    {
        public static void Process(PtcG2C_BattleFieldReadyInfoNtf roPtc)
        {
            // Both checks can pass for one packet, which calls NextWaitStart and then SetWaitEnd.
            if (XMainInterface.singleton._WaitHandler != null && roPtc.Data.failedSpecified && roPtc.Data.failed)
            {
                XMainInterface.singleton._WaitHandler.NextWaitStart();
            }
            if (XMainInterface.singleton._WaitHandler != null && roPtc.Data.endSpecified && roPtc.Data.end)
            {
                XMainInterface.singleton._WaitHandler.SetWaitEnd();
            }

            XDocuments.GetSpecificDocument<XSkyArenaEntranceDocument>(XSkyArenaEntranceDocument.uuID).SetTime(roPtc.Data.time);

            if (XMainInterface.singleton._WaitHandler != null && roPtc.Data.roundSpecified)
            {
                XMainInterface.singleton._WaitHandler.RefreshMapName((int)roPtc.Data.round);
            }
        }
    }
}
