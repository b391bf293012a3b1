/*
 * Shows the string-table tip keyed Promocode_formaterror when the exchange reply is null or its
 * error is not ERR_SUCCESS; a successful reply raises nothing in this handler.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2M_ExchangePromoCode
    {
        public static void OnReply( ExchangePromoCodeArg oArg, ExchangePromoCodeRes oRes )
        {
            if(oRes == null || oRes.error != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("Promocode_formaterror"));
            }
        }

        public static void OnTimeout( ExchangePromoCodeArg oArg )
        {
        }
    }
}
