/*
 * Client donate request for the top dragon nest. oArg is serialized and the reply is decoded into
 * oRes. Process calls the base first and then Process_RpcC2M_TopDragonNestDonate.OnReply, which
 * hands both the request and the reply to the dragon nest document. A timeout forwards oArg.
 */
using UnityEngine;
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_TopDragonNestDonate : Rpc
    {
        /// <summary>
        /// Null until DeSerialize runs.
        /// </summary>
        public TALNEVEX.TopDragonNestDonateRes oRes = null;
        public TALNEVEX.TopDragonNestDonateArg oArg = new TopDragonNestDonateArg();

        public override uint GetRpcType()
        {
            return (uint)17747;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.TopDragonNestDonateArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.TopDragonNestDonateRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2M_TopDragonNestDonate.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2M_TopDragonNestDonate.OnTimeout(this.oArg);
        }
    };
}
