/*
 * Passes every learn-guild-skill reply, together with its request, to the guild skill document; no
 * error code is checked here, and a timeout takes no action.
 */
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_LearnGuildSkill
    {
        public static void OnReply(TALNEVEX.LearnGuildSkillAgr oArg, TALNEVEX.LearnGuildSkillRes oRes)
        {
            XGuildSkillDocument doc = XDocuments.GetSpecificDocument<XGuildSkillDocument>(XGuildSkillDocument.uuID);
            doc.ReceiveLearnGuildSKill(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.LearnGuildSkillAgr oArg)
        {

        }
    }
}
