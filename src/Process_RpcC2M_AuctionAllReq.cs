/*
 * Forwards the auction reply, with its request, to the auction document. A null reply, possible
 * because the Rpc's oRes has no initializer, shows the generic failure code instead.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2M_AuctionAllReq
    internal class Process_RpcC2M_AuctionAllReq
    {
        public static void OnReply(AuctionAllReqArg oArg, AuctionAllReqRes oRes)
        {
            if (null == oRes)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }
            XDocuments.GetSpecificDocument<AuctionDocument>(AuctionDocument.uuID).ReceiveAuctionResponse(oArg, oRes);
        }

        public static void OnTimeout(AuctionAllReqArg oArg)
        {
        }
    }
}
