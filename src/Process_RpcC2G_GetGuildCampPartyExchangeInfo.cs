/*
 * Screens a GetGuildCampPartyExchangeInfo reply and, on success only, hands its infos list to
 * XRequestDocument.OnRequestListGet.
 */
using System.Reflection;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUpdater;
using XUtliPoolLib;
namespace XMainClient
{
    class Process_RpcC2G_GetGuildCampPartyExchangeInfo
    {
        public static void OnReply(GetGuildCampPartyExchangeInfoArg oArg, GetGuildCampPartyExchangeInfoRes oRes)
        {
            // ERR_INVALID_REQUEST is tested before the general failure check, so it gets its own
            // report instead of a plain tip.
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
            XRequestDocument doc = XDocuments.GetSpecificDocument<XRequestDocument>(XRequestDocument.uuID);
            doc.OnRequestListGet(oRes.infos);
        }
        /// <summary>
        /// A timeout leaves the request list as it was.
        /// </summary>
        public static void OnTimeout(GetGuildCampPartyExchangeInfoArg oArg)
        {
        }
    }
}
