/*
 * RPC wrapper for the find-back info query, typed 11755. The request goes out from oArg, and the
 * decoded reply replaces oRes. Process calls base processing and then the handler with both
 * objects.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_ItemFindBackInfo
    internal class RpcC2G_ItemFindBackInfo : Rpc
    {
        public ItemFindBackInfoArg oArg = new ItemFindBackInfoArg();
        public ItemFindBackInfoRes oRes = new ItemFindBackInfoRes();
        public override uint GetRpcType()
        {
            return 11755u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<ItemFindBackInfoArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<ItemFindBackInfoRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_ItemFindBackInfo.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Timeout handling receives the stored oArg; the args parameter is not used.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ItemFindBackInfo.OnTimeout(oArg);
        }
    }
}
