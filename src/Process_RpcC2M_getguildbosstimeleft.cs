/*
 * Hands a guild boss time-left reply to the guild dragon document. Only a null reply is
 * intercepted, shown as the generic failure code; there is no invalid-request check, so every
 * non-null reply reaches OnGetBattleInfo.
 */
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2M_getguildbosstimeleft
    {
        public static void OnReply(TALNEVEX.getguildbosstimeleftArg oArg, TALNEVEX.getguildbosstimeleftRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            XGuildDragonDocument doc = XDocuments.GetSpecificDocument<XGuildDragonDocument>(XGuildDragonDocument.uuID);
            doc.OnGetBattleInfo(oRes);
        }

        public static void OnTimeout(TALNEVEX.getguildbosstimeleftArg oArg)
        {

        }
    }
}
