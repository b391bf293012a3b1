/*
 * Pairs a guild buff request with its reply. Serialize writes oArg and DeSerialize fills oRes.
 * Process runs the base Rpc step before Process_RpcC2M_UseGuildBuff.OnReply, and OnTimeout passes
 * only oArg to that class's timeout handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;
namespace XMainClient
{
    class RpcC2M_UseGuildBuff : Rpc
    {
        public TALNEVEX.UseGuildBuffArg oArg = new TALNEVEX.UseGuildBuffArg();
        /// <summary>
        /// Stays null until DeSerialize assigns it, so Process sees null if no reply was decoded.
        /// </summary>
        public TALNEVEX.UseGuildBuffRes oRes;

        public override uint GetRpcType()
        {
            return 15817;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.UseGuildBuffRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_UseGuildBuff.OnReply(oArg, oRes);
        }
        
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_UseGuildBuff.OnTimeout(oArg);
        }
    }
}
