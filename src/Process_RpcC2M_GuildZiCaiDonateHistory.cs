/*
 * Validates a donation-history reply in the same order as the rank-list handler: null, then
 * invalid request, then any other error. On success it passes datalist to
 * XGuildGrowthDocument.OnGrowthRecordListGet.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2M_GuildZiCaiDonateHistory
    {
        public static void OnReply( GuildZiCaiDonateHistory_C2M oArg, GuildZiCaiDonateHistory_M2C oRes )
        {
            if(oRes == null)
            {
                // A null reply is reported with the generic ERR_FAILED tip because it carries no
                // code.
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED);
                return;
            }

            if(oRes.ec == ErrorCode.ERR_INVALID_REQUEST)
            {
                // Yields this class's full name,
                // XMainClient.Process_RpcC2M_GuildZiCaiDonateHistory, so the invalid-request
                // handler knows which protocol was rejected.
                string currentProtoType = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(currentProtoType);
                return;
            }
            else if(oRes.ec != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.ec);
                return;
            }

            XGuildGrowthDocument doc = XDocuments.GetSpecificDocument<XGuildGrowthDocument>(XGuildGrowthDocument.uuID);
            doc.OnGrowthRecordListGet(oRes.datalist);
        }

        public static void OnTimeout( GuildZiCaiDonateHistory_C2M oArg )
        {
        }
    }
}
