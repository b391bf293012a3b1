/*
 * Client query for daily dungeon data. oArg is serialized with protobuf-net, and the reply is
 * decoded into oRes. Process calls the base first and then Process_RpcC2G_GetDailyDungeon.OnReply
 * with both objects. OnTimeout ignores its parameter and forwards oArg to the handler.
 */
using UnityEngine;
using System;
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_GetDailyDungeon : Rpc
    {
        /// <summary>
        /// Only DeSerialize sets this, so it is null before a reply arrives.
        /// </summary>
        public TALNEVEX.GetDailyDungeonRes oRes = null;
        public TALNEVEX.GetDailyDungeonArg oArg = new GetDailyDungeonArg();

        public override uint GetRpcType()
        {
            return (uint)(65447);
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.GetDailyDungeonArg>(stream, this.oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            this.oRes = Serializer.Deserialize<TALNEVEX.GetDailyDungeonRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_GetDailyDungeon.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args)
        {
            Process_RpcC2G_GetDailyDungeon.OnTimeout(this.oArg);
        }
    };
}
