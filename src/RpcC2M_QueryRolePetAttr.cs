/*
 * A protobuf-net RPC wrapper. oArg is serialized as the request, the reply is decoded into oRes,
 * and Process and OnTimeout forward them to Process_RpcC2M_QueryRolePetAttr.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_QueryRolePetAttr : Rpc
    {
        public QueryRolePetAttrRes oRes = null;
        /// <summary>
        /// Its type field, set before sending, decides which document the reply handler feeds.
        /// </summary>
        public QueryRolePetAttrArg oArg = new QueryRolePetAttrArg();
        public override uint GetRpcType()
        {
            return 65352;
        }
        public override void Serialize( System.IO.MemoryStream stream )
        {
            ProtoBuf.Serializer.Serialize<QueryRolePetAttrArg>( stream, this.oArg );
        }

        public override void DeSerialize( System.IO.MemoryStream stream )
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<QueryRolePetAttrRes>( stream );
        }

        public override void Process()
        {
            // The base Rpc processing runs before the reply handler is called.
            base.Process();
            Process_RpcC2M_QueryRolePetAttr.OnReply( oArg, oRes );
        }

        /// <summary>
        /// The args parameter is ignored; the timeout handler receives oArg.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_QueryRolePetAttr.OnTimeout( oArg );
        }
    }
}
