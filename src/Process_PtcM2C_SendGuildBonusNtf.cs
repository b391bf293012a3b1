/*
 * Copies the notice's hasLeftSend value into the red packet document's fixed red point flag, so a
 * false value clears the flag.
 */
using ProtoBuf;
using TALNEVEX;

using XMainClient.UI;

namespace XMainClient
{
    class Process_PtcM2C_SendGuildBonusNtf
    {
        public static void Process(PtcM2C_SendGuildBonusNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildRedPacketDocument>(XGuildRedPacketDocument.uuID).bHasAvailableFixedRedPoint = roPtc.Data.hasLeftSend;
        }
    }
}
