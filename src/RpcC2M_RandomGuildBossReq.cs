/*
 * Client request for a random guild boss. Serialize encodes oArg with protobuf-net, and
 * DeSerialize decodes the reply into oRes. Process runs the base step and then
 * Process_RpcC2M_RandomGuildBossReq.OnReply with both objects. OnTimeout ignores its parameter and
 * forwards oArg.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_RandomGuildBossReq : Rpc
    {
        /// <summary>
        /// Null until DeSerialize assigns the reply.
        /// </summary>
        public TALNEVEX.RandomGuildBossRes oRes = null;
        public TALNEVEX.RandomGuildBossArg oArg = new RandomGuildBossArg();

        public override uint GetRpcType()
        {
            return (uint)(250);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RandomGuildBossArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.RandomGuildBossRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_RandomGuildBossReq.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2M_RandomGuildBossReq.OnTimeout(this.oArg);
        }
    };
}
