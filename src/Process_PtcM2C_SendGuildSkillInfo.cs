/*
 * Passes the guild skill payload (the message's Data, not the message itself) to the guild skill
 * document for updating.
 */
using TALNEVEX;

namespace XMainClient
{
    // PtcM2C_SendGuildSkillInfo
    internal class Process_PtcM2C_SendGuildSkillInfo
    {
        public static void Process(PtcM2C_SendGuildSkillInfo roPtc)
        {
            XDocuments.GetSpecificDocument<XGuildSkillDocument>(XGuildSkillDocument.uuID).OnUpdateGuildSkillData(roPtc.Data);
        }
    }
}
