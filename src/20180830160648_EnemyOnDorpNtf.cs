/*
 * Handles doodads dropped by enemies. The PtcG2C_EnemyDorpDoodadNtf push decodes a list of drop
 * entries and hands each one, in order, to the level doodad manager. RpcC2G_FetchEnemyDoodadReq is
 * a request type that sends an EnemyDoodadInfo and decodes a RollInfoRes; its reply and timeout
 * handlers have empty bodies.
 */
using System;
using TALNEVEX;
using XUtliPoolLib;
namespace XMainClient
{
    // PROTOCOL Ntf

    // New Protocol for EnemyDorpDoodadNtf notify
    internal class PtcG2C_EnemyDorpDoodadNtf: Protocol
    {
        // Notify Data
        public TALNEVEX.EnemyDropDoodadInfo Data = new TALNEVEX.EnemyDropDoodadInfo();

        public override uint GetProtoType() { return 55996; }
        public override void Serialize(System.IO.MemoryStream stream){ProtoBuf.Serializer.Serialize(stream, this.Data);}
        public override void DeSerialize(System.IO.MemoryStream stream){this.Data = ProtoBuf.Serializer.Deserialize<TALNEVEX.EnemyDropDoodadInfo>(stream);}
        public override void Process() {Process_PtcG2C_EnemyDorpDoodadNtf.Process(this);}
    }
    // New Process for EnemyDorpDoodadNtf notify
    internal class Process_PtcG2C_EnemyDorpDoodadNtf
    {
        public static void Process(PtcG2C_EnemyDorpDoodadNtf roPtc)
        {
            // An empty doodadInfo list does nothing. Each entry is passed separately, so the
            // manager sees them one at a time in list order.
            for(int i = 0; i < roPtc.Data.doodadInfo.Count; i++)
            {
                XSingleton<XLevelDoodadMgr>.singleton.ReceiveDoodadServerInfo(roPtc.Data.doodadInfo[i]);
            }
        }
    }
    //Rpc
    //New rpc
    internal class RpcC2G_FetchEnemyDoodadReq : Rpc
    {
        /// <summary>
        /// This is the request body, written by Serialize when the call is sent.
        /// </summary>
        public TALNEVEX.EnemyDoodadInfo oArg = new TALNEVEX.EnemyDoodadInfo();

        /// <summary>
        /// DeSerialize replaces this with the decoded reply; the initial instance is seen only if
        /// no reply was decoded.
        /// </summary>
        public TALNEVEX.RollInfoRes oRes = new TALNEVEX.RollInfoRes();

        public override uint GetRpcType() { return 56348; }
        public override void Serialize(System.IO.MemoryStream stream) { ProtoBuf.Serializer.Serialize(stream, this.oArg); }
        public override void DeSerialize(System.IO.MemoryStream stream) { this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.RollInfoRes>(stream); }
        public override void Process()
        {
            base.Process();
            Process_RpcC2G_FetchEnemyDoodadReq.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(System.Object args = null)
        {
            Process_RpcC2G_FetchEnemyDoodadReq.OnTimeout(this.oArg);
        }
    }

    // New Process for FetchEnemyDoodadReq request
    internal class Process_RpcC2G_FetchEnemyDoodadReq
    {
        public static void OnReply(TALNEVEX.EnemyDoodadInfo oArg, TALNEVEX.RollInfoRes oRes)
        {
        }

        public static void OnTimeout(TALNEVEX.EnemyDoodadInfo oArg)
        {
        }
    }
}
