/*
 * After the cancel-unregistration reply, shows the text that XStringDefineProxy gives for the
 * result code as a tip. It then hides the blocking login UI and restarts automatic authorization,
 * for success and failure alike.
 */
using System.Text;
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2I_CancelUnregistration
    {
        public static void OnReply(TALNEVEX.CancelUnregistrationArg oArg, TALNEVEX.CancelUnregistrationRes oRes)
        {
            XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString(oRes.result), "fece00");
			XSingleton<XLoginDocument>.singleton.SetBlockUIVisable(false);
			XSingleton<XLoginDocument>.singleton.AutoAuthorization(true);
        }

        public static void OnTimeout(TALNEVEX.CancelUnregistrationArg oArg)
        {

        }
    }



}
