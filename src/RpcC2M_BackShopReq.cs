/*
 * A protobuf-net RPC wrapper. oArg is serialized as the request, the reply is decoded into oRes,
 * and Process and OnTimeout forward them to Process_RpcC2M_BackShopReq.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_BackShopReq : Rpc
    {
        /// <summary>
        /// Stays null until DeSerialize assigns the decoded reply.
        /// </summary>
        public BackShopRes oRes = null;
        public BackShopArg oArg = new BackShopArg();
        public override uint GetRpcType()
        {
            return 17425;
        }
        public override void Serialize( System.IO.MemoryStream stream )
        {
            ProtoBuf.Serializer.Serialize<BackShopArg>( stream, this.oArg );
        }

        public override void DeSerialize( System.IO.MemoryStream stream )
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<BackShopRes>( stream );
        }

        public override void Process()
        {
            // The base Rpc processing runs before the reply handler is called.
            base.Process();
            Process_RpcC2M_BackShopReq.OnReply( oArg, oRes );
        }

        /// <summary>
        /// The args parameter is ignored; the timeout handler receives oArg.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_BackShopReq.OnTimeout( oArg );
        }
    }
}
