/*
 * A protobuf-net RPC wrapper. oArg is serialized as the request, the reply is decoded into oRes,
 * and Process and OnTimeout forward them to Process_RpcC2M_ExchangePromoCode.
 */
using System.IO;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
    class RpcC2M_ExchangePromoCode : Rpc
    {
        /// <summary>
        /// Stays null until DeSerialize runs; the reply handler treats a null value like a failed
        /// exchange.
        /// </summary>
        public ExchangePromoCodeRes oRes = null;
        public ExchangePromoCodeArg oArg = new ExchangePromoCodeArg();
        public override uint GetRpcType()
        {
            return 16036;
        }
        public override void Serialize( System.IO.MemoryStream stream )
        {
            ProtoBuf.Serializer.Serialize<ExchangePromoCodeArg>( stream, this.oArg );
        }

        public override void DeSerialize( System.IO.MemoryStream stream )
        {
            this.oRes = ProtoBuf.Serializer.Deserialize<ExchangePromoCodeRes>( stream );
        }

        public override void Process()
        {
            // The base Rpc processing runs before the reply handler is called.
            base.Process();
            Process_RpcC2M_ExchangePromoCode.OnReply( oArg, oRes );
        }

        /// <summary>
        /// The args parameter is ignored; the timeout handler receives oArg.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2M_ExchangePromoCode.OnTimeout( oArg );
        }
    }
}
