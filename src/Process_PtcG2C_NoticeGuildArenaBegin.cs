namespace XMainClient
{
    internal class Process_PtcG2C_NoticeGuildArenaBegin
    {
        public static void Process(PtcG2C_NoticeGuildArenaBegin roPtc)
        {
            // isstart is copied straight into the icon flag, so false clears it.
            XDocuments.GetSpecificDocument <XGuildArenaDocument>(XGuildArenaDocument.uuID).bHasAvailableArenaIcon = roPtc.Data.isstart;
        }
    }
}
