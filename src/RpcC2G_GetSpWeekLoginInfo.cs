/*
 * A protobuf-net RPC wrapper. oArg is serialized as the request, the reply is decoded into oRes,
 * and Process and OnTimeout forward them to Process_RpcC2G_GetSpWeekLoginInfo.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_GetSpWeekLoginInfo : Rpc
    {
        /// <summary>
        /// Stays null until DeSerialize assigns the decoded reply.
        /// </summary>
        public GetSpWeekLoginInfoRes oRes = null;
        public GetSpWeekLoginInfoArg oArg = new GetSpWeekLoginInfoArg();
        public override uint GetRpcType()
        {
            return 8812;
        }
        public override void Serialize( System.IO.MemoryStream stream )
        {
            ProtoBuf.Serializer.Serialize<GetSpWeekLoginInfoArg>( stream, this.oArg );
        }

        public override void DeSerialize( System.IO.MemoryStream stream )
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<GetSpWeekLoginInfoRes>( stream );
        }

        public override void Process()
        {
            // The base Rpc processing runs before the reply handler is called.
            base.Process();
            Process_RpcC2G_GetSpWeekLoginInfo.OnReply( oArg, oRes );
        }

        /// <summary>
        /// The args parameter is ignored; the handler gets the original request object instead.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_GetSpWeekLoginInfo.OnTimeout( oArg );
        }
    }
}
