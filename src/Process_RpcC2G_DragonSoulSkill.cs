/*
 * Passes a dragon soul skill reply to the dragon spirit document, with the skill type taken from
 * the original request; a timeout gets no handling.
 */
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_DragonSoulSkill
    {
        public static void OnReply(TALNEVEX.DragonSoulSkillArg oArg, TALNEVEX.DragonSoulSkillRes oRes)
        {
            XDragonSpiritDocument.Doc.OnPlayDragonSoulSkillBack(oArg.type, oRes);
        }

        public static void OnTimeout(TALNEVEX.DragonSoulSkillArg oArg)
        {
        }
    }
}
