/*
 * Validates the guild hall buff list reply in three steps: null, invalid request, then any
 * non-success ec. It returns after the first failure, so XGuildGrowthDocument only receives fully
 * successful replies.
 */
using System.Reflection;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_GuildHallGetBuffList
	{
		public static void OnReply(GuildHallGetBuffList_C2M oArg, GuildHallGetBuffList_M2C oRes)
		{
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            // The invalid-request case must be tested before the general non-success check;
            // otherwise it would show as a plain error tip and skip OnGetInvalidRequest.
            if (oRes.ec == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strFunName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFunName);
                return;
            }

            if (oRes.ec != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.ec, "fece00");
                return;
            }

            XGuildGrowthDocument doc = XDocuments.GetSpecificDocument<XGuildGrowthDocument>(XGuildGrowthDocument.uuID);
            doc.OnBuffListReply(oRes);
        }
		public static void OnTimeout(GuildHallGetBuffList_C2M oArg)
		{
		}
	}
}
