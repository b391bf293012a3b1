/*
 * Hands each risk-buy reply whole to the shared XSuperRiskDocument with no check here; timeouts
 * take no action.
 */
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2G_RiskBuyRequest
    {
        public static void OnReply(TALNEVEX.RiskBuyRequestArg oArg, TALNEVEX.RiskBuyRequestRes oRes)
        {
            XSuperRiskDocument.Doc.BuyOnlineBoxBack(oRes);
        }

        public static void OnTimeout(TALNEVEX.RiskBuyRequestArg oArg)
        {

        }
    }
}
