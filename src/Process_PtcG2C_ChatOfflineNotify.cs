/*
 * Routes a PtcM2C_MCChatOffLineNotify to the chat document by passing the whole protocol object to
 * ReceiveOfflineMsg.
 */
using System.Diagnostics;
using XUtliPoolLib;
using TALNEVEX;
namespace XMainClient
{
    internal class Process_PtcG2C_ChatOfflineNotify
    {
        public static void Process(PtcM2C_MCChatOffLineNotify roPtc)
        {
            XChatDocument doc = XDocuments.GetSpecificDocument<XChatDocument>(XChatDocument.uuID);
            doc.ReceiveOfflineMsg(roPtc);
        }
    }
}
