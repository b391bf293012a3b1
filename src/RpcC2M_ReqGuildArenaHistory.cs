/*
 * Requests guild arena history under RPC id 2922, sending a ReqGuildArenaHistoryRes and decoding a
 * ReqGuildArenaHistoryRse reply with protobuf-net. After base processing, a null reply shows
 * ERR_FAILED; any other reply goes to the guild arena document's ReceiveGuildArenaHistory.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    class RpcC2M_ReqGuildArenaHistory : Rpc
    {
        /// <summary>
        /// Outgoing payload written by Serialize; starts as an empty instance.
        /// </summary>
        public TALNEVEX.ReqGuildArenaHistoryRes oArg = new TALNEVEX.ReqGuildArenaHistoryRes();
        /// <summary>
        /// Null until a reply is decoded into it.
        /// </summary>
        public TALNEVEX.ReqGuildArenaHistoryRse oRes;
        public RpcC2M_ReqGuildArenaHistory():base()
        {
        }

        public override uint GetRpcType()
        {
            return 2922;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ReqGuildArenaHistoryRse>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_ReqGuildArenaHistory.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_ReqGuildArenaHistory.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2M_ReqGuildArenaHistory
    {
        public static void OnReply(TALNEVEX.ReqGuildArenaHistoryRes oArg, TALNEVEX.ReqGuildArenaHistoryRse oRes)
        {
            // Missing reply: shows the generic failure code and leaves the arena document
            // unchanged.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            XGuildArenaDocument doc = XDocuments.GetSpecificDocument<XGuildArenaDocument>(XGuildArenaDocument.uuID);
            // Shares its target document with the apply, apply-list and integral-battle replies in
            // this set.
            doc.ReceiveGuildArenaHistory(oRes);
        }
        public static void OnTimeout(TALNEVEX.ReqGuildArenaHistoryRes oArg)
        {
        }
    }
}
