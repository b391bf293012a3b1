/*
 * Pairs a guild approval request with its reply: Serialize writes only oArg, DeSerialize builds
 * only oRes, and the reply handler gives both to the approve document.
 */
using System.IO;

using ProtoBuf;


namespace XMainClient
{
    class RpcC2M_GuildApprovalNew : Rpc
    {
        /// <summary>
        /// This stays null until DeSerialize assigns it, and the reply handler's null check covers
        /// that case.
        /// </summary>
        public TALNEVEX.GuildApprovalRes oRes;
        public TALNEVEX.GuildApprovalArg oArg = new TALNEVEX.GuildApprovalArg();

        public override uint GetRpcType()
        {
            return 28348;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.GuildApprovalArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.GuildApprovalRes>(stream);
        }

        public override void Process()
        {
            // The base step runs before the reply handler screens the reply.
            base.Process();
            Process_RpcC2M_GuildApprovalNew.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and passes the request object as it was sent.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_GuildApprovalNew.OnTimeout(oArg);
        }
    }
}
