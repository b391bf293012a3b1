/*
 * Checks a top-list reply for a null reply, which shows the generic failure code, and for an
 * invalid-request code, which reports this class's name; a reply passing both checks gets no
 * further handling here.
 */
using XUtliPoolLib;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2M_MTShowTopList
    {
        public static void OnReply(TALNEVEX.TShowTopListArg oArg, TALNEVEX.TShowTopListRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(TALNEVEX.ErrorCode.ERR_FAILED);
                return;
            }

            if (oRes.error == TALNEVEX.ErrorCode.ERR_INVALID_REQUEST)
            {
                // Gives "XMainClient.Process_RpcC2M_MTShowTopList" through ReflectedType.FullName.
                string methodName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(methodName);
                return;
            }
        }

        public static void OnTimeout(TALNEVEX.TShowTopListArg oArg)
        {

        }
    }
}
