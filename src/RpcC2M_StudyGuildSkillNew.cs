/*
 * Pairs a guild skill study request with its reply: Serialize writes only oArg, DeSerialize builds
 * only oRes, and Process passes both to the static handler.
 */
using System.IO;

using ProtoBuf;

namespace XMainClient
{
    class RpcC2M_StudyGuildSkillNew: Rpc
    {
        /// <summary>
        /// This stays null until DeSerialize assigns it, and the reply handler's null check covers
        /// that case.
        /// </summary>
        public TALNEVEX.StudyGuildSkillRes oRes;
        public TALNEVEX.StudyGuildSkillArg oArg = new TALNEVEX.StudyGuildSkillArg();

        public override uint GetRpcType()
        {
            return 45669;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.StudyGuildSkillArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.StudyGuildSkillRes>(stream);
        }

        public override void Process()
        {
            // The base step runs before the reply handler screens the reply.
            base.Process();
            Process_RpcC2M_StudyGuildSkillNew.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the request object as it was sent to the timeout handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_StudyGuildSkillNew.OnTimeout(oArg);
        }
    }
}
