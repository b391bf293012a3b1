/*
 * Client-to-server request for an item buff operation: oArg is sent with protobuf-net under RPC id
 * 50404, the reply replaces oRes, and Process passes both the sent argument and the reply to the
 * buff document's OnGetPersonalBuffOperationResult.
 */
using System.IO;

namespace XMainClient
{
    class RpcC2G_ItemBuffOp : Rpc
    {
        public TALNEVEX.ItemBuffOpArg oArg = new TALNEVEX.ItemBuffOpArg();
        /// <summary>
        /// Starts as an empty result object, so unlike the RPCs here whose oRes starts null,
        /// OnReply gets a non-null value even if no decode has replaced it.
        /// </summary>
        public TALNEVEX.ItemBuffOpRes oRes = new TALNEVEX.ItemBuffOpRes();
        public RpcC2G_ItemBuffOp():base()
        {
        }

        public override uint GetRpcType()
        {
            return 50404;
        }

        public override void Serialize(System.IO.MemoryStream stream)
        {
            ProtoBuf.Serializer.Serialize(stream, this.oArg);
        }

        public override void DeSerialize(System.IO.MemoryStream stream)
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<TALNEVEX.ItemBuffOpRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_ItemBuffOp.OnReply(this.oArg, this.oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ItemBuffOp.OnTimeout(this.oArg);
        }

    }
    class Process_RpcC2G_ItemBuffOp
    {
        public static void OnReply(TALNEVEX.ItemBuffOpArg oArg, TALNEVEX.ItemBuffOpRes oRes)
        {
            XGuildResContentionBuffDocument.Doc.OnGetPersonalBuffOperationResult(oArg, oRes);
        }
        public static void OnTimeout(TALNEVEX.ItemBuffOpArg oArg)
        {
        }
    }
}
