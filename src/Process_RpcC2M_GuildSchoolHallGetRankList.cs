/*
 * Checks a guild hall rank-list reply in order: null, then invalid request, then any other error.
 * On success it hands the rank list and the guild's four weekly totals to
 * XGuildGrowthDocument.OnBuildRankGet.
 */
using XUtliPoolLib;
using TALNEVEX;

namespace XMainClient
{
    class Process_RpcC2M_GuildSchoolHallGetRankList
    {
        public static void OnReply( GuildSchoolHallGetRankList_C2M oArg, GuildSchoolHallGetRankList_M2C oRes )
        {
            if(oRes == null)
            {
                // A null reply has no error code of its own, so the generic ERR_FAILED tip is
                // shown.
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED);
                return;
            }

            // ERR_INVALID_REQUEST is tested before the general error branch so it reaches its own
            // handler instead of a plain error tip.
            if(oRes.ec == ErrorCode.ERR_INVALID_REQUEST)
            {
                // The ReflectedType of the running method is this class, so the handler receives
                // "XMainClient.Process_RpcC2M_GuildSchoolHallGetRankList".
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
            doc.OnBuildRankGet(oRes.unranklist, oRes.guildweeklyhallpoint, oRes.guildweeklyschoolpoint, oRes.guildweeklyhuntingcount, oRes.guildweeklydonatecount);
        }

        public static void OnTimeout( GuildSchoolHallGetRankList_C2M oArg )
        {
        }
    }
}
