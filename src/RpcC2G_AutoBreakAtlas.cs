/*
 * RPC wrapper for AutoBreakAtlas, typed 23263. Only oArg is written out, and the decoded reply
 * overwrites oRes. Process calls the base Rpc step before giving both objects to the handler.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    // RpcC2G_AutoBreakAtlas
    internal class RpcC2G_AutoBreakAtlas : Rpc
    {
        public AutoBreakAtlasArg oArg = new AutoBreakAtlasArg();
        public AutoBreakAtlasRes oRes = new AutoBreakAtlasRes();
        public override uint GetRpcType()
        {
            return 23263u;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<AutoBreakAtlasArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<AutoBreakAtlasRes>(stream);
        }

        public override void Process()
        {
            base.Process();
            Process_RpcC2G_AutoBreakAtlas.OnReply(oArg, oRes);
        }

        /// <summary>
        /// The args object is unused; the timeout handler gets the stored oArg instead.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_AutoBreakAtlas.OnTimeout(oArg);
        }
    }
}
