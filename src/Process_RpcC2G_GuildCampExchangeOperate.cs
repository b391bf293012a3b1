/*
 * Only reports failures of a GuildCampExchangeOperate reply: an invalid request by handler name,
 * other errors as a system tip; success and timeout do nothing here.
 */
using System.Reflection;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
    class Process_RpcC2G_GuildCampExchangeOperate
    {
        public static void OnReply(GuildCampExchangeOperateArg oArg, GuildCampExchangeOperateRes oRes)
        {
            // This case must come before the not-success test, since ERR_INVALID_REQUEST is also
            // not ERR_SUCCESS and would otherwise become a plain tip.
            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strFuncName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFuncName);
                return;
            }
            if (oRes.result != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
                return;
            }
        }
        public static void OnTimeout(GuildCampExchangeOperateArg oArg)
        {
        }
    }
}
