/*
 * A protobuf-net RPC wrapper. oArg is serialized as the request, the reply is decoded into oRes,
 * and Process and OnTimeout forward them to Process_RpcC2G_InlayAllJade.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_InlayAllJade : Rpc
    {
        /// <summary>
        /// Stays null until DeSerialize assigns the decoded reply.
        /// </summary>
        public InlayAllJadeRes oRes = null;
        public InlayAllJadeArg oArg = new InlayAllJadeArg();
        public override uint GetRpcType()
        {
            return 12287;
        }
        public override void Serialize( System.IO.MemoryStream stream )
        {
            ProtoBuf.Serializer.Serialize<InlayAllJadeArg>( stream, this.oArg );
        }

        public override void DeSerialize( System.IO.MemoryStream stream )
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<InlayAllJadeRes>( stream );
        }

        public override void Process()
        {
            // The base Rpc processing runs before the reply handler is called.
            base.Process();
            Process_RpcC2G_InlayAllJade.OnReply( oArg, oRes );
        }

        /// <summary>
        /// The args parameter is ignored; the timeout handler receives oArg.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_InlayAllJade.OnTimeout( oArg );
        }
    }
}
