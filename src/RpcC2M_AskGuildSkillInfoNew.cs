/*
 * Pairs a guild skill info request with an AskGuildSkillInfoReq reply: Serialize writes only oArg,
 * and DeSerialize builds only oRes.
 */
using System.IO;

using ProtoBuf;


namespace XMainClient
{
    class RpcC2M_AskGuildSkillInfoNew: Rpc
    {
        /// <summary>
        /// This stays null until DeSerialize assigns it, and the reply handler's null check covers
        /// that case with the generic failure code.
        /// </summary>
        public TALNEVEX.AskGuildSkillInfoReq oRes;
        public TALNEVEX.AskGuildSkillInfoArg oArg = new TALNEVEX.AskGuildSkillInfoArg();

        public override uint GetRpcType()
        {
            return 35479;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.AskGuildSkillInfoArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.AskGuildSkillInfoReq>(stream);
        }

        public override void Process()
        {
            // The base step runs before the reply handler screens the reply.
            base.Process();
            Process_RpcC2M_AskGuildSkillInfoNew.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the request object as it was sent to the timeout handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_AskGuildSkillInfoNew.OnTimeout(oArg);
        }
    }
}
