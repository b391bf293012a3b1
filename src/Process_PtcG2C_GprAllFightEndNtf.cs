/*
 * Forwards the all-fights-end notice's Data payload to the guild arena battle document's
 * final-result handler.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcG2C_GprAllFightEndNtf
    {
        public static void Process(PtcG2C_GprAllFightEndNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID).ReceiveDuelFinalResult(roPtc.Data);
        }
    }
}
