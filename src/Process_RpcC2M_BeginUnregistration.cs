/*
 * On a successful begin-unregistration reply, stores a flag of 1 in PlayerPrefs and quits the
 * application. Any other result is shown as a system tip, and the client keeps running.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using UnityEngine;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2M_BeginUnregistration
    {
        public static void OnReply(TALNEVEX.BeginUnregistrationArg oArg, TALNEVEX.BeginUnregistrationRes oRes)
        {
            if (oRes.result == ErrorCode.ERR_SUCCESS)
            {
                PlayerPrefs.SetInt("om.sdk.unregister", 1);
                Application.Quit();
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
            }
        }

        public static void OnTimeout(TALNEVEX.BeginUnregistrationArg oArg)
        {

        }
    }
}
