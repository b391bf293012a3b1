/*
 * Client request for the combine shop. Serialize writes oArg with protobuf-net, and DeSerialize
 * fills oRes from the reply. Process runs the base step first and then passes both oArg and oRes
 * to Process_RpcC2G_CombineShopRequest.OnReply. A timeout forwards only oArg.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_CombineShopRequest : Rpc
    {
        /// <summary>
        /// Stays null until DeSerialize runs, so the reply handler sees null if Process runs
        /// without a decoded reply.
        /// </summary>
        public TALNEVEX.CombineShopRequestRes oRes = null;
        public TALNEVEX.CombineShopRequestArg oArg = new CombineShopRequestArg();

        public override uint GetRpcType()
        {
            return (uint)42994;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.CombineShopRequestArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.CombineShopRequestRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_CombineShopRequest.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_CombineShopRequest.OnTimeout(this.oArg);
        }
    };
}
