/*
 * Passes the offline chat notification object itself to XChatDocument.ReceiveOfflineMsg.
 */
namespace XMainClient
{
    internal class Process_PtcM2C_MCChatOffLineNotify
    {
        public static void Process(PtcM2C_MCChatOffLineNotify roPtc)
        {
            XDocuments.GetSpecificDocument<XChatDocument>(XChatDocument.uuID).ReceiveOfflineMsg(roPtc);
        }
    }
}
