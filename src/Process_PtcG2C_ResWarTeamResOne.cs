/*
 * Hands the whole team info packet, not only its Data field, to the guild mine battle document.
 */
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_PtcG2C_ResWarTeamResOne
    {
        public static void Process(PtcG2C_ResWarTeamResOne roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildMineBattleDocument>(XGuildMineBattleDocument.uuID).SetBattleTeamInfo(roPtc);
        }
    }
}
