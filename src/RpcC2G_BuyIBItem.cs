/*
 * RPC wrapper for the mall purchase, typed 11547. It sends the IBBuyItemReq in oArg and decodes
 * IBBuyItemRes into oRes. Process then runs base processing followed by the handler's OnReply.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_BuyIBItem
    internal class RpcC2G_BuyIBItem : Rpc
    {
        public IBBuyItemReq oArg = new IBBuyItemReq();
        public IBBuyItemRes oRes = new IBBuyItemRes();
        public override uint GetRpcType()
        {
            return 11547u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<IBBuyItemReq>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<IBBuyItemRes>(stream);
        }

        /// <summary>
        /// The base Rpc step runs before the reply handler, so the handler only runs after it
        /// returns.
        /// </summary>
        public override void Process()
        {
            base.Process();
            Process_RpcC2G_BuyIBItem.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2G_BuyIBItem.OnTimeout(oArg);
        }
    }
}
