/*
 * Validates the guild hall buff update reply: null shows ERR_FAILED, an invalid request reports
 * this type's name, and any other non-success ec shows that code.
 */
using System.Reflection;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
	class Process_RpcC2M_GuildHallUpdateBuff
	{
		public static void OnReply(GuildHallUpdateBuff_C2M oArg, GuildHallUpdateBuff_M2C oRes)
		{
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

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
            // Only the buffdata part of a successful reply reaches XGuildGrowthDocument, not the
            // whole response object.
            doc.OnBuffLevelUpSuccess(oRes.buffdata);
        }
		public static void OnTimeout(GuildHallUpdateBuff_C2M oArg)
		{
		}
	}
}
