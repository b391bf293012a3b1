/*
 * Handles the create-or-join guild reply. A null reply or an invalid-request result is reported
 * and stops handling. Every other result goes to the guild list document along with the request.
 * The request's iscreate flag, not the reply, chooses OnCreateGuild over OnApplyGuild.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2M_CreateOrEnterGuild
    internal class Process_RpcC2M_CreateOrEnterGuild
    {
        public static void OnReply(CreateOrJoinGuild oArg, CreateOrJoinGuildRes oRes)
        {
            if (null == oRes)
            {
                // Unlike the brief and guild list handlers, a null reply here is reported through
                // ShowSystemTip rather than ShowErrorCode.
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strFunc = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFunc);
                return;
            }

            XGuildListDocument doc = XDocuments.GetSpecificDocument<XGuildListDocument>(XGuildListDocument.uuID);
            if (oArg.iscreate)
            {
                doc.OnCreateGuild(oArg, oRes);
            }
            else
            {
                doc.OnApplyGuild(oArg, oRes);
            }
        }

        public static void OnTimeout(CreateOrJoinGuild oArg)
        {
        }
    }
}
