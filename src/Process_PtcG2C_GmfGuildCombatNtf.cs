/*
 * Forwards only the combat notice's Data payload, not the whole packet, to the guild arena battle
 * document.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcG2C_GmfGuildCombatNtf
    {
        public static void Process(PtcG2C_GmfGuildCombatNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID).ReceiveGuildCombatNotify(roPtc.Data);
        }
    }
}
