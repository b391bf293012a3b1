/*
 * Client query for dragon soul info. Serialize encodes oArg, and DeSerialize fills oRes. Process
 * runs the base step before Process_RpcC2G_GetDragonSoul.OnReply, which passes oRes on to the
 * dragon spirit document. A timeout forwards oArg only.
 */
using UnityEngine;
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_GetDragonSoul : Rpc
    {
        /// <summary>
        /// Null until DeSerialize assigns the decoded reply.
        /// </summary>
        public TALNEVEX.GetDragonSoulRes oRes = null;
        public TALNEVEX.GetDragonSoulArg oArg = new GetDragonSoulArg();

        public override uint GetRpcType()
        {
            return (uint)17355;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.GetDragonSoulArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.GetDragonSoulRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_GetDragonSoul.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_GetDragonSoul.OnTimeout(this.oArg);
        }
    };
}
