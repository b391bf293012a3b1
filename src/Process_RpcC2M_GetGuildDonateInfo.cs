/*
 * Handles the guild donation info reply. A null result shows ERR_FAILED, and ERR_INVALID_REQUEST
 * is reported with this class's full name. Only ERR_SUCCESS passes the result to
 * XGuildDonateDocument.OnGetDonateInfo.
 */
using TALNEVEX;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;
using XMainClient.UI.UICommon;

namespace XMainClient
{
    class Process_RpcC2M_GetGuildDonateInfo
    {
        /// <summary>
        /// Reply
        /// </summary>
        public static void OnReply(GetGuildDonateInfoArg oArg, GetGuildDonateInfoRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
            {
                // Reflection gives this handler's type name, which goes to the invalid-request
                // report.
                string fullName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
                return;
            }

            // Any result other than success or invalid request ends here silently, and the
            // document is not touched.
            if (oRes.result == ErrorCode.ERR_SUCCESS)
            {
                XGuildDonateDocument.Doc.OnGetDonateInfo(oRes);
            }
        }

        /// <summary>
        /// OnTimeout
        /// </summary>
        public static void OnTimeout(GetGuildDonateInfoArg oArg)
        {
        }
    }
}
