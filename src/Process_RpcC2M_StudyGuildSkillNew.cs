/*
 * Screens a guild skill study reply before the guild skill document sees it: a null reply shows
 * the generic failure code, and an invalid-request code reports this class's name.
 */
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2M_StudyGuildSkillNew
    {
        public static void OnReply(TALNEVEX.StudyGuildSkillArg oArg, TALNEVEX.StudyGuildSkillRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }
            if (oRes.errorcode == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // ReflectedType of the current static method is this class, so FullName is
                // "XMainClient.Process_RpcC2M_StudyGuildSkillNew".
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(methodName);
                return;
            }
            // Every other error code, success included, reaches OnStudyGuildSkill together with
            // the reply data.
            XGuildSkillDocument doc = XDocuments.GetSpecificDocument<XGuildSkillDocument>(XGuildSkillDocument.uuID);
            doc.OnStudyGuildSkill(oRes);
        }

        public static void OnTimeout(TALNEVEX.StudyGuildSkillArg oArg)
        {

        }
    }
}
