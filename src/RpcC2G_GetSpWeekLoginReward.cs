/*
 * A protobuf-net RPC wrapper. oArg is serialized as the request, the reply is decoded into oRes,
 * and Process and OnTimeout forward them to Process_RpcC2G_GetSpWeekLoginReward.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2G_GetSpWeekLoginReward : Rpc
    {
        /// <summary>
        /// Stays null until DeSerialize assigns the decoded reply, and the timeout path never
        /// receives it.
        /// </summary>
        public GetSpWeekLoginRewardRes oRes = null;
        public GetSpWeekLoginRewardArg oArg = new GetSpWeekLoginRewardArg();
        public override uint GetRpcType()
        {
            return 6114;
        }
        public override void Serialize( System.IO.MemoryStream stream )
        {
            ProtoBuf.Serializer.Serialize<GetSpWeekLoginRewardArg>( stream, this.oArg );
        }

        public override void DeSerialize( System.IO.MemoryStream stream )
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<GetSpWeekLoginRewardRes>( stream );
        }

        public override void Process()
        {
            // The base Rpc processing runs before the reply handler is called.
            base.Process();
            Process_RpcC2G_GetSpWeekLoginReward.OnReply( oArg, oRes );
        }

        /// <summary>
        /// The args parameter is ignored; the timeout handler receives oArg.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_GetSpWeekLoginReward.OnTimeout( oArg );
        }
    }
}
