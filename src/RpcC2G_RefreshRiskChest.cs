/*
 * Client request that refreshes the risk chest. The argument is an EmptyData instance, so the
 * request carries no fields. DeSerialize fills oRes, and Process runs the base step before
 * Process_RpcC2G_RefreshRiskChest.OnReply. A timeout forwards oArg.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_RefreshRiskChest : Rpc
    {
        /// <summary>
        /// Null until DeSerialize decodes the reply.
        /// </summary>
        public TALNEVEX.RefreshRiskChestRes oRes = null;
        public TALNEVEX.EmptyData oArg = new EmptyData();
        public override uint GetRpcType()
        {
            return (uint)(60082);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.EmptyData>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.RefreshRiskChestRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_RefreshRiskChest.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_RefreshRiskChest.OnTimeout(this.oArg);
        }
    };
}
