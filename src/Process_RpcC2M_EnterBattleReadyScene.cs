/*
 * Reports problems with entering the battle ready scene. A null reply shows a generic ERR_FAILED
 * tip, an invalid-request code passes the full name of this class to OnGetInvalidRequest, and
 * other failures show their code. Success does nothing further here.
 */
using XMainClient;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2M_EnterBattleReadyScene
    {
        public static void OnReply(TALNEVEX.EnterBattleReadySceneArg oArg, TALNEVEX.EnterBattleReadySceneRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
            {
                // ReflectedType.FullName gives the name with its namespace, here
                // XMainClient.Process_RpcC2M_EnterBattleReadyScene.
                string strClassName = System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName;

                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strClassName);
            }
            else if (oRes.error != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
            }
			
			
        }

        public static void OnTimeout(TALNEVEX.EnterBattleReadySceneArg oArg)
        {

        }
    }
}
