/*
 * RPC wrapper for breakAtlas, typed 13728, whose request type is also named breakAtlas. It writes
 * oArg, replaces oRes on decode, and runs base processing before the handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_breakAtlas
    internal class RpcC2G_breakAtlas : Rpc
    {
        public breakAtlas oArg = new breakAtlas();
        public breakAtlasRes oRes = new breakAtlasRes();
        public override uint GetRpcType()
        {
            return 13728u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<breakAtlas>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<breakAtlasRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_breakAtlas.OnReply(oArg, oRes);
        }

        /// <summary>
        /// The timeout path forwards oArg only; the handler for it is empty.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_breakAtlas.OnTimeout(oArg);
        }
    }
}
