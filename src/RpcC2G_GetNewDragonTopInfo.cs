/*
 * Client query for new dragon nest top info. oArg is encoded with protobuf-net, and the reply is
 * decoded into oRes. Process calls the base first, then
 * Process_RpcC2G_GetNewDragonTopInfo.OnReply, which branches on oRes.ret. OnTimeout ignores its
 * parameter and forwards oArg.
 */
using UnityEngine;
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_GetNewDragonTopInfo : Rpc
    {
        /// <summary>
        /// Remains null until DeSerialize runs.
        /// </summary>
        public TALNEVEX.GetNewDragonTopInfoRes oRes = null;
        public TALNEVEX.GetNewDragonTopInfoArg oArg = new GetNewDragonTopInfoArg();

        public override uint GetRpcType()
        {
            return (uint)(15642);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.GetNewDragonTopInfoArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.GetNewDragonTopInfoRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_GetNewDragonTopInfo.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_GetNewDragonTopInfo.OnTimeout(this.oArg);
        }
    };
}
