/*
 * Handles the tower first-pass reward call and pushes for tower rewards and rank changes. The
 * reward Rpc writes its argument, reads the reply and hands only the reply's error field to
 * XExpeditionDocument. The rank change push is read into one Data object and forwarded whole to
 * XDragonCrusadeDocument.
 */
using TALNEVEX;
using ProtoBuf;
using System.IO;
using UILib;
using UnityEngine;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class RpcC2G_GetTowerFirstPassReward : Rpc
    {
        public GetTowerFirstPassRewardArg oArg = new GetTowerFirstPassRewardArg();
        /// <summary>
        /// Starts as a new object rather than null, so before DeSerialize runs its fields hold
        /// their defaults.
        /// </summary>
        public GetTowerFirstPassRewardRes oRes = new GetTowerFirstPassRewardRes();


        public override uint GetRpcType()
        {
            return 55009u;
        }

        public override void Serialize(global::System.IO.MemoryStream oStream)
        {

            global::ProtoBuf.Serializer.Serialize<GetTowerFirstPassRewardArg>(oStream, this.oArg);


        }
        public override void DeSerialize(global::System.IO.MemoryStream oStream)
        {

            this.oRes = global::ProtoBuf.Serializer.Deserialize<GetTowerFirstPassRewardRes>(oStream);


        }
        public override void Process()
        {

            base.Process();
            // Both the sent argument and the reply are passed, though OnReply reads only the
            // reply.
            Process_RpcC2G_GetTowerFirstPassReward.OnReply(this.oArg, this.oRes);

        }

        public override void OnTimeout(object args)
        {

            Process_RpcC2G_GetTowerFirstPassReward.OnTimeout(this.oArg);
        }

    }

    class Process_RpcC2G_GetTowerFirstPassReward
    {
        public static void OnReply(GetTowerFirstPassRewardArg oArg, GetTowerFirstPassRewardRes oRes)
        {
            //call document to response
            var doc = XDocuments.GetSpecificDocument<XExpeditionDocument>(XExpeditionDocument.uuID);

            // Only the reply's error code is passed on. Every result, success or failure, reaches
            // GetFirstPassRewardRes, which decides what to show.
            doc.GetFirstPassRewardRes(oRes.error);
        }
        public static void OnTimeout(GetTowerFirstPassRewardArg oArg)
        {

        }
    }

    class PtcG2C_TowerFirstPassRewardNtf : Protocol
    {
        public TowerFirstPassRewardData Data = new TowerFirstPassRewardData();

        override public uint GetProtoType()
        {
            return 1039u;
        }

        override public void Serialize(MemoryStream oStream)
        {
            Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(MemoryStream oStream)
        {
            Data = Serializer.Deserialize<TowerFirstPassRewardData>(oStream);
        }

        override public void Process()
        {
            Process_PtcG2C_TowerFirstPassRewardNtf.Process(this);
        }
    }

    class Process_PtcG2C_TowerFirstPassRewardNtf
    {
        public static void Process(PtcG2C_TowerFirstPassRewardNtf roPtc)
        {

        }
    }
    
    class PtcM2C_DERankChangNtf : Protocol
    {
        /// <summary>
        /// Replaced by a fresh object each time DeSerialize reads a push.
        /// </summary>
        public DERankChangePara Data = new DERankChangePara();

        override public uint GetProtoType()
        {
            return 11404u;
        }

        override public void Serialize(MemoryStream oStream)
        {
            Serializer.Serialize(oStream, Data);
        }

        override public void DeSerialize(MemoryStream oStream)
        {
            Data = Serializer.Deserialize<DERankChangePara>(oStream);
        }

        override public void Process()
        {
            Process_PtcM2C_DERankChangNtf.Process(this);
        }
    }

    class Process_PtcM2C_DERankChangNtf
    {
        public static void Process(PtcM2C_DERankChangNtf roPtc)
        {
            var doc = XDocuments.GetSpecificDocument<XDragonCrusadeDocument>(XDragonCrusadeDocument.uuID);
            // The whole DERankChangePara payload is handed over, and the document reads the fields
            // it needs.
            doc.OnNotifyResult(roPtc.Data);
        }
    }
}
