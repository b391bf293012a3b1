/*
 * Forwards each decoded risk-buy notification, whole, to the shared XSuperRiskDocument instance.
 */
namespace XMainClient
{
    class Process_PtcG2C_RiskBuyNtf
    {
        public static void Process(PtcG2C_RiskBuyNtf roPtc)
        {
            XSuperRiskDocument.Doc.RiskBuyNtfBack(roPtc);
        }
    }
}
