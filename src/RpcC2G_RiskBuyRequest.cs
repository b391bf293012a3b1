/*
 * Pairs a risk-buy request with its reply: Serialize writes only oArg, DeSerialize builds only
 * oRes, and Process passes both to the static handler.
 */
using System.IO;
using TALNEVEX;
using ProtoBuf;

namespace XMainClient
{
    class RpcC2G_RiskBuyRequest : Rpc
    {
        public TALNEVEX.RiskBuyRequestArg oArg = new TALNEVEX.RiskBuyRequestArg();
        /// <summary>
        /// Starts as an empty object rather than null, so the handler forwards a non-null reply to
        /// XSuperRiskDocument.
        /// </summary>
        public TALNEVEX.RiskBuyRequestRes oRes = new TALNEVEX.RiskBuyRequestRes();

        public override uint GetRpcType()
        {
            return 42935;
        }

        public override void Serialize(MemoryStream stream)
        {
            Serializer.Serialize<TALNEVEX.RiskBuyRequestArg>(stream, oArg);
        }

        public override void DeSerialize(MemoryStream stream)
        {
            oRes = Serializer.Deserialize<TALNEVEX.RiskBuyRequestRes>(stream);
        }

        public override void Process()
        {
            // The base step runs before the reply is forwarded to the document.
            base.Process();
            Process_RpcC2G_RiskBuyRequest.OnReply(oArg, oRes);
        }

        /// <summary>
        /// Ignores args and hands the request object as it was sent to the timeout handler.
        /// </summary>
        public override void OnTimeout(object args)
        {
            Process_RpcC2G_RiskBuyRequest.OnTimeout(oArg);
        }
    }
}
