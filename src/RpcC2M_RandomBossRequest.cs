/*
 * Client random boss request. oArg names the request type and whether a guild boss is meant.
 * Serialize encodes it, DeSerialize fills oRes, and Process runs the base step before
 * Process_RpcC2M_RandomBossRequest.OnReply, which switches on oArg. A timeout forwards oArg.
 */
using UnityEngine;
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_RandomBossRequest : Rpc
    {
        /// <summary>
        /// Null until decoded; the reply handler shows a failure tip when it is still null.
        /// </summary>
        public TALNEVEX.RandomBossRequestRes oRes = null;
        public TALNEVEX.RandomBossRequestArg oArg = new RandomBossRequestArg();

        public override uint GetRpcType()
        {
            return (uint)(28256);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RandomBossRequestArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.RandomBossRequestRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2M_RandomBossRequest.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2M_RandomBossRequest.OnTimeout(this.oArg);
        }
    };
}
