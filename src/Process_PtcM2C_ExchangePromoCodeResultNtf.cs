/*
 * Reports a promo-code exchange outcome to XPromoCodeDocument. ERR_SUCCESS passes the product ID
 * to SuccessExchange. Every other error code calls FailExchange, which receives no detail about
 * which error occurred.
 */
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
    class Process_PtcM2C_ExchangePromoCodeResultNtf
    {
        public static void Process(PtcM2C_ExchangePromoCodeResultNtf roPtc)
        {
            XPromoCodeDocument promoDoc = XDocuments.GetSpecificDocument<XPromoCodeDocument>(XPromoCodeDocument.uuID);
            if(roPtc.Data.error == ErrorCode.ERR_SUCCESS)
            {
                promoDoc.SuccessExchange(roPtc.Data.productId);
            }
            else
            {
                promoDoc.FailExchange();
            }
        }
    }
}
