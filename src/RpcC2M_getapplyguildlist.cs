/*
 * Requests the apply guild list under RPC id 31771 with a getapplyguildlistarg and decodes a
 * getapplyguildlistres reply with protobuf-net. After base processing, a null reply shows
 * ERR_FAILED; any decoded reply goes to the guild arena document's ReceiveApplyGuildList without
 * an error-code check.
 */
using System.IO;
using XUtliPoolLib;
using XMainClient.UI;
namespace XMainClient
{
    class RpcC2M_getapplyguildlist : Rpc
    {
        public TALNEVEX.getapplyguildlistarg oArg = new TALNEVEX.getapplyguildlistarg();
        /// <summary>
        /// No initial value, so a reply that was never decoded stays null and is caught in OnReply.
        /// </summary>
        public TALNEVEX.getapplyguildlistres oRes;
        public RpcC2M_getapplyguildlist():base()
        {
        }

        public override uint GetRpcType()
        {
            return 31771;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.getapplyguildlistres>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2M_getapplyguildlist.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2M_getapplyguildlist.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2M_getapplyguildlist
    {
        public static void OnReply(TALNEVEX.getapplyguildlistarg oArg, TALNEVEX.getapplyguildlistres oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            // The arena document is fetched by uuID each time; it also receives the history, apply
            // and integral replies from the related RPCs.
            XGuildArenaDocument doc = XDocuments.GetSpecificDocument<XGuildArenaDocument>(XGuildArenaDocument.uuID);
            doc.ReceiveApplyGuildList(oRes);
        }
        public static void OnTimeout(TALNEVEX.getapplyguildlistarg oArg)
        {
        }
    }
}
