/*
 * Handles the goal-award list reply. Only ERR_INVALID_REQUEST is intercepted here, and it reports
 * the full name of this class to OnGetInvalidRequest.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using System.Reflection;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2M_GoalAwardsGetList
    {
        public static void OnReply(TALNEVEX.GoalAwardsGetList_C2M oArg, TALNEVEX.GoalAwardsGetList_M2C oRes)
        {
            if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string strClassName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;

                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strClassName);
            }
            else
            {
                XTargetRewardDocument doc = XDocuments.GetSpecificDocument<XTargetRewardDocument>(XTargetRewardDocument.uuID);

                doc.OnResTargetRewardType(oArg, oRes);
            }
        }

        public static void OnTimeout(TALNEVEX.GoalAwardsGetList_C2M oArg)
        {

        }
    }
}
