/*
 * Passes the notification's aby value to XAbyssPartyDocument.SetAbyssIndex; nothing else in the
 * message is read.
 */
namespace XMainClient
{
    class Process_PtcG2C_AbsPartyNtf
    {
        public static void Process(PtcG2C_AbsPartyNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XAbyssPartyDocument>(XAbyssPartyDocument.uuID).SetAbyssIndex(roPtc.Data.aby);
        }
    }
}
