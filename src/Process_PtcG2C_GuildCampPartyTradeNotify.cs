/*
 * Routes a trade notification by notify_type: an invitation updates the request document's count,
 * a status update goes to the exchange-item document with the whole message, and any other type is
 * ignored.
 */
using TALNEVEX;
namespace XMainClient
{
    class Process_PtcG2C_GuildCampPartyTradeNotify
    {
        public static void Process(PtcG2C_GuildCampPartyTradeNotify roPtc)
        {
			if (roPtc.Data.notify_type == GuildCampPartyTradeType.TRADE_INVITATION)
            {
                // lauch_count is cast to int before it is handed to SetMainInterfaceNum.
                XDocuments.GetSpecificDocument<XRequestDocument>(XRequestDocument.uuID).SetMainInterfaceNum((int)roPtc.Data.lauch_count);
                return;
            }
            if (roPtc.Data.notify_type == GuildCampPartyTradeType.UPDATA_TRADE_STATUS)
            {
                XDocuments.GetSpecificDocument<XExchangeItemDocument>(XExchangeItemDocument.uuID).OnServerDataGet(roPtc.Data);
            }
        }
    }
}
