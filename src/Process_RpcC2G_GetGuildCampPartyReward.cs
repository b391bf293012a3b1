/*
 * Screens a GetGuildCampPartyReward reply for an invalid request or other error, and on success
 * refreshes the reward state only while GuildCollectRewardDlg is visible.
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
    class Process_RpcC2G_GetGuildCampPartyReward
    {
        public static void OnReply(GetGuildCampPartyRewardArg oArg, GetGuildCampPartyRewardRes oRes)
        {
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
            // When the dialog is hidden a successful reply changes nothing here; for a visible
            // dialog the count query is issued first and the dialog is refreshed after it.
            if (GuildCollectRewardDlg.singleton.IsVisible())
            {
                XDocuments.GetSpecificDocument<XGuildCollectDocument>(XGuildCollectDocument.uuID).QueryGetRewardCount();
                GuildCollectRewardDlg.singleton.Refresh();
            }
        }
        public static void OnTimeout(GetGuildCampPartyRewardArg oArg)
        {
        }
    }
}
