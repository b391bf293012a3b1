/*
 * Hands the whole battle data packet, not only its Data field, to the guild mine battle document.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcG2C_ResWarBattleDataNtf
    {
        public static void Process(PtcG2C_ResWarBattleDataNtf roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildMineBattleDocument>(XGuildMineBattleDocument.uuID).SetBattleInfo(roPtc);
        }
    }
}
