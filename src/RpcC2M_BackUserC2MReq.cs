/*
 * A protobuf-net RPC wrapper. oArg is serialized as the request, the reply is decoded into oRes,
 * and Process forwards both to Process_RpcC2M_BackUserC2MReq.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_BackUserC2MReq : Rpc
    {
        /// <summary>
        /// Stays null until DeSerialize runs; the reply handler passes it on without a null check.
        /// </summary>
        public BackUserC2MRes oRes = null;
        public BackUserC2MArg oArg = new BackUserC2MArg();
        public override uint GetRpcType()
        {
            return 24511;
        }
        public override void Serialize( System.IO.MemoryStream stream )
        {
            ProtoBuf.Serializer.Serialize<BackUserC2MArg>( stream, this.oArg );
        }

        public override void DeSerialize( System.IO.MemoryStream stream )
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<BackUserC2MRes>( stream );
        }

        public override void Process()
        {
            // The base Rpc processing runs before the reply handler is called.
            base.Process();
            Process_RpcC2M_BackUserC2MReq.OnReply( oArg, oRes );
        }

        /// <summary>
        /// The args parameter is ignored; the timeout handler receives oArg.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_BackUserC2MReq.OnTimeout( oArg );
        }
    }
}
