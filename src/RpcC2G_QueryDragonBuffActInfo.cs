/*
 * A protobuf-net RPC wrapper. oArg is serialized as the request, the reply is decoded into oRes,
 * and Process and OnTimeout forward them to Process_RpcC2G_QueryDragonBuffActInfo.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_QueryDragonBuffActInfo : Rpc
    {
        public QueryDragonBuffActInfoRes oRes = null;
        /// <summary>
        /// The request type is ErrorInfo, which is also the first parameter type of both callbacks.
        /// </summary>
        public ErrorInfo oArg = new ErrorInfo();
        public override uint GetRpcType()
        {
            return 61851;
        }
        public override void Serialize( System.IO.MemoryStream stream )
        {
            ProtoBuf.Serializer.Serialize<ErrorInfo>( stream, this.oArg );
        }

        public override void DeSerialize( System.IO.MemoryStream stream )
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<QueryDragonBuffActInfoRes>( stream );
        }

        public override void Process()
        {
            // The base Rpc processing runs before the reply handler is called.
            base.Process();
            Process_RpcC2G_QueryDragonBuffActInfo.OnReply( oArg, oRes );
        }

        /// <summary>
        /// The args parameter is ignored; the timeout handler receives oArg.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_QueryDragonBuffActInfo.OnTimeout( oArg );
        }
    }
}
