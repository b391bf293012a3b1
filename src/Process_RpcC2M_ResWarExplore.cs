/*
 * Checks the reply to a resource war explore request. It shows a tip for a missing reply or for
 * any non-success error, and reports an invalid request separately with this class's full name.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;
using UnityEngine;

namespace XMainClient
{
    class Process_RpcC2M_ResWarExplore
    {
        public static void OnReply(TALNEVEX.ResWarExploreArg oArg, TALNEVEX.ResWarExploreRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            // This test comes before the general error test, so an invalid request gets its own
            // report instead of a plain tip.
            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
            {
                string oMethod = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(oMethod);
                return;
            }

            if (oRes.error != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
                return;
            }
        }


        public static void OnTimeout(TALNEVEX.ResWarExploreArg oArg)
        {
        }
    }
}
