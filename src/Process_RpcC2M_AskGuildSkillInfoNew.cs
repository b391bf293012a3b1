/*
 * Screens a guild skill info reply before the guild skill document sees it: a null reply shows the
 * generic failure code, and an invalid-request code reports this class's name instead.
 */
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2M_AskGuildSkillInfoNew
    {
        public static void OnReply(TALNEVEX.AskGuildSkillInfoArg oArg, TALNEVEX.AskGuildSkillInfoReq oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }
            if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // ReflectedType is the enclosing class, so FullName here is
                // "XMainClient.Process_RpcC2M_AskGuildSkillInfoNew".
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(methodName);
                return;
            }
            // Every other error code, success included, goes on to OnSkillList, which reads the
            // reply itself.
            XGuildSkillDocument doc = XDocuments.GetSpecificDocument<XGuildSkillDocument>(XGuildSkillDocument.uuID);
            doc.OnSkillList(oRes);
        }

        public static void OnTimeout(TALNEVEX.AskGuildSkillInfoArg oArg)
        {

        }
    }
}
