/*
 * Client request for equipment reforging. oArg is encoded with protobuf-net, and oRes receives the
 * decoded reply. Process calls the base first and then Process_RpcC2G_EquipReforge.OnReply, which
 * needs the opType kept in oArg. OnTimeout forwards oArg and ignores its own parameter.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_EquipReforge : Rpc
    {
        /// <summary>
        /// Null until DeSerialize runs.
        /// </summary>
        public TALNEVEX.EquipReforgeRes oRes = null;
        public TALNEVEX.EquipReforgeArg oArg = new EquipReforgeArg();

        public override uint GetRpcType()
        {
            return (uint)32191;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.EquipReforgeArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.EquipReforgeRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_EquipReforge.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_EquipReforge.OnTimeout(this.oArg);
        }
    };
}
