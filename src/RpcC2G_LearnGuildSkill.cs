/*
 * Pairs a guild skill learning request with its reply: Serialize writes only oArg, DeSerialize
 * builds only oRes, and Process passes both to the static handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    class RpcC2G_LearnGuildSkill: Rpc
    {
        public TALNEVEX.LearnGuildSkillAgr oArg = new TALNEVEX.LearnGuildSkillAgr();
        /// <summary>
        /// Starts as an empty object rather than null, so the guild skill document gets a non-null
        /// reply object.
        /// </summary>
        public TALNEVEX.LearnGuildSkillRes oRes = new TALNEVEX.LearnGuildSkillRes();

        public override uint GetRpcType()
        {
            return 62806;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.LearnGuildSkillAgr>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.LearnGuildSkillRes>(stream);
        }

        public override void Process()
        {
            // The base step runs first, and only then does the reply handler see the request and
            // reply.
            base.Process();
            Process_RpcC2G_LearnGuildSkill.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the request object as it was sent to the timeout handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_LearnGuildSkill.OnTimeout(oArg);
        }
    }
}
