/*
 * RPC wrapper for the mall item query, typed 23880. It serializes oArg, decodes the reply into
 * oRes, and Process runs the base step before OnReply.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_QueryIBItem
    internal class RpcC2G_QueryIBItem : Rpc
    {
        public IBQueryItemReq oArg = new IBQueryItemReq();
        public IBQueryItemRes oRes = new IBQueryItemRes();
        public override uint GetRpcType()
        {
            return 23880u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<IBQueryItemReq>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<IBQueryItemRes>(stream);
        }

        /// <summary>
        /// The handler only acts on a success code, passing both oArg and oRes to the mall
        /// document.
        /// </summary>
        public override void Process()
        {
            base.Process();
            Process_RpcC2G_QueryIBItem.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2G_QueryIBItem.OnTimeout(oArg);
        }
    }
}
