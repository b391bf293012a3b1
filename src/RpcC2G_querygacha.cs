/*
 * Client gacha query. Serialize writes oArg with protobuf-net, and DeSerialize decodes the reply
 * into oRes. Process calls the base first and then Process_RpcC2G_querygacha.OnReply, which itself
 * handles a null oRes. OnTimeout forwards only oArg.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_querygacha : Rpc
    {
        /// <summary>
        /// Starts null, and the reply handler checks for that case.
        /// </summary>
        public TALNEVEX.GachaRes oRes = null;
        public TALNEVEX.GachaArg oArg = new GachaArg();

        public override uint GetRpcType()
        {
            return (uint)(21623);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.GachaArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.GachaRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_querygacha.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_querygacha.OnTimeout(this.oArg);
        }
    };
}
