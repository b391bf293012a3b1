using System;
using System.IO;
using XMainClient;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
namespace XMainClient
{
    /// <summary>
    /// Request to level up a slot attribute; the reply carries nothing the client acts on.
    /// </summary>
    class RpcC2G_LevelUpSlotAttr : Rpc
    {
        public TALNEVEX.LevelUpSlotAttrArg oArg = new TALNEVEX.LevelUpSlotAttrArg();
        public TALNEVEX.LevelUpSlotAttrRes oRes = new TALNEVEX.LevelUpSlotAttrRes();

        public RpcC2G_LevelUpSlotAttr()
        {
        }

        public override UInt32 GetRpcType()
        {
            return 0xF5C6;
        }

        public override void Serialize( System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize<TALNEVEX.LevelUpSlotAttrArg>(stream, oArg);
        }

        public override void DeSerialize( System.IO.MemoryStream stream)
        {
            oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.LevelUpSlotAttrRes>(stream);
        }

        public override void Process()
        {
            base.Process();

            Process_RpcC2G_LevelUpSlotAttr.OnReply(oArg, oRes);
        }

        public override void OnTimeout( System.Object args)
        {
            Process_RpcC2G_LevelUpSlotAttr.OnTimeout(oArg);
        }
    }

    class Process_RpcC2G_LevelUpSlotAttr
    {
        /// <summary>
        /// Empty handler, so neither success nor error codes produce any feedback here.
        /// </summary>
        public static void OnReply(TALNEVEX.LevelUpSlotAttrArg oArg, TALNEVEX.LevelUpSlotAttrRes oRes)
        {
        }

        public static void OnTimeout(TALNEVEX.LevelUpSlotAttrArg oArg)
        {
        }
    }
}
