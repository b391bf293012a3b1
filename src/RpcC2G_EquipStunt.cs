/*
 * Client request for an equipment stunt operation. Serialize writes oArg, and DeSerialize replaces
 * oRes with the reply. Process runs the base step, then Process_RpcC2G_EquipStunt.OnReply receives
 * oArg for its opType together with oRes. A timeout hands over only oArg.
 */
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_EquipStunt : Rpc
    {
        /// <summary>
        /// Null until a reply is decoded into it.
        /// </summary>
        public TALNEVEX.EquipStuntRes oRes = null;
        public TALNEVEX.EquipStuntArg oArg = new EquipStuntArg();

        public override uint GetRpcType()
        {
            return (uint)37547;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.EquipStuntArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.EquipStuntRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_EquipStunt.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_EquipStunt.OnTimeout(this.oArg);
        }
    };
}
