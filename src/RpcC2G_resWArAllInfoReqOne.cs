/*
 * Sends a ResWarArg request under RPC id 8828 and decodes a ResWarRes reply with protobuf-net;
 * after base processing, the guild mine battle document receives both the argument and the reply
 * through SetBattleAllInfo.
 */
using System.IO;

namespace XMainClient
{
    class RpcC2G_ResWarAllInfoReqOne : Rpc
    {
        public TALNEVEX.ResWarArg oArg = new TALNEVEX.ResWarArg();
        /// <summary>
        /// Initialized to an empty result, so the reply handler carries no null check and relies on
        /// this default.
        /// </summary>
        public TALNEVEX.ResWarRes oRes = new TALNEVEX.ResWarRes();
        public RpcC2G_ResWarAllInfoReqOne():base()
        {
        }

        public override uint GetRpcType()
        {
            return 8828;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ResWarRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_ResWarAllInfoReqOne.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ResWarAllInfoReqOne.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2G_ResWarAllInfoReqOne
    {
        public static void OnReply(TALNEVEX.ResWarArg oArg, TALNEVEX.ResWarRes oRes)
        {
            XGuildMineBattleDocument doc = XDocuments.GetSpecificDocument<XGuildMineBattleDocument>(XGuildMineBattleDocument.uuID);
            // The document is fetched by uuID on each reply, and no error code is inspected before
            // the call.
            doc.SetBattleAllInfo(oArg, oRes);
        }
        public static void OnTimeout( TALNEVEX.ResWarArg oArg)
        {
        }
    }
}
