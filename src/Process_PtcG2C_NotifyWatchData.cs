namespace XMainClient
{
    internal class Process_PtcG2C_NotifyWatchData
    {
        public static void Process(PtcG2C_NotifyWatchData roPtc)
        {
            // Each record goes to the spectate scene document as a team message.
            XDocuments.GetSpecificDocument<XSpectateSceneDocument>(XSpectateSceneDocument.uuID).DealWithTeamMessage(roPtc.Data);
        }
    }
}
