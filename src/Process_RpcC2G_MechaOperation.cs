/*
 * Handles a mecha operation reply. An invalid request reports this type's full name and stops.
 * Success forwards both the request and the reply to the machine armor document. Any other error
 * becomes a system tip.
 */
using XUtliPoolLib;
using TALNEVEX;
using XMainClient.UI;

namespace XMainClient
{
    class Process_RpcC2G_MechaOperation
    {
        public static void OnReply(MechaOperationArg oArg, MechaOperationRes oRes)
        {
            // This is tested before success, so an invalid request never reaches the document.
            if(oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
            {
                string functionName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(functionName);
                return;
            }

            if(oRes.errorcode == ErrorCode.ERR_SUCCESS)
            {
                XMachineArmorDocument.Doc.OnGetMechaOperationReply(oArg, oRes);
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
            }
        }
        public static void OnTimeout(MechaOperationArg oArg)
        { 

        }
    }
}
