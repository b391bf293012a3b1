/*
 * Forwards the one-battle-end notice's Data payload to the guild arena battle document's
 * round-result handler.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcG2C_GprOneBattleEndNtf
    {
        public static void Process(PtcG2C_GprOneBattleEndNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID).ReceiveDuelRoundResult(roPtc.Data);
        }
    }
}
