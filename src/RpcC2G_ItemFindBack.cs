/*
 * RPC wrapper for ItemFindBack, typed 60242. It writes oArg, reads the reply into a new oRes, and
 * on Process runs base processing before the reply handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_ItemFindBack
    internal class RpcC2G_ItemFindBack : Rpc
    {
        public ItemFindBackArg oArg = new ItemFindBackArg();
        public ItemFindBackRes oRes = new ItemFindBackRes();
        public override uint GetRpcType()
        {
            return 60242u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<ItemFindBackArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<ItemFindBackRes>(stream);
        }

        /// <summary>
        /// The handler uses oArg on success, so the request object must still hold what was sent
        /// when the reply arrives.
        /// </summary>
        public override void Process()
        {
            base.Process();
            Process_RpcC2G_ItemFindBack.OnReply(oArg, oRes);
        }

        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ItemFindBack.OnTimeout(oArg);
        }
    }
}
