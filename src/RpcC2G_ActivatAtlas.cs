/*
 * RPC wrapper for ActivatAtlas, typed 15919. Serialize writes only the oArg request, and
 * DeSerialize replaces oRes with the decoded reply. Process runs the base Rpc processing first,
 * then hands the request and reply to the handler's OnReply.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_ActivatAtlas
    internal class RpcC2G_ActivatAtlas : Rpc
    {
        public ActivatAtlasArg oArg = new ActivatAtlasArg();
        public ActivatAtlasRes oRes = new ActivatAtlasRes();
        public override uint GetRpcType()
        {
            return 15919u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<ActivatAtlasArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<ActivatAtlasRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_ActivatAtlas.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores the args parameter and passes the request held in oArg to the timeout handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_ActivatAtlas.OnTimeout(oArg);
        }
    }
}
