/*
 * Client request for a dragon soul operation. oArg is written with protobuf-net when sending, and
 * the decoded reply lands in oRes. Process calls the base first and then
 * Process_RpcC2G_DragonSoulOperator.OnReply with both objects. OnTimeout ignores its argument and
 * forwards oArg.
 */
using UnityEngine;
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_DragonSoulOperator : Rpc
    {
        /// <summary>
        /// Set only by DeSerialize, so it is null before a reply is decoded.
        /// </summary>
        public TALNEVEX.DragonSoulOperatorRes oRes = null;
        public TALNEVEX.DragonSoulOperatorArg oArg = new DragonSoulOperatorArg();

        public override uint GetRpcType()
        {
            return (uint)(23166);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.DragonSoulOperatorArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.DragonSoulOperatorRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_DragonSoulOperator.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_DragonSoulOperator.OnTimeout(this.oArg);
        }
    };
}
