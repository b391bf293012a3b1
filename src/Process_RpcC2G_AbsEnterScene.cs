/*
 * Handles the AbsEnterScene reply by reporting errors only; a successful reply changes nothing on
 * the client.
 */
using System.Reflection;
using ProtoBuf;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using XUtliPoolLib;
namespace XMainClient
{
    class Process_RpcC2G_AbsEnterScene
    {
        public static void OnReply(AbsEnterSceneArg oArg, AbsEnterSceneRes oRes)
        {
            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
            {
                // The reported name is the handler class's full name, e.g.
                // XMainClient.Process_RpcC2G_AbsEnterScene.
                string strFuncName = MethodBase.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(strFuncName);
                return;
            }
            if (oRes.error != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
                return;
            }
        }
        /// <summary>
        /// A timeout is ignored and shows no tip.
        /// </summary>
        public static void OnTimeout(AbsEnterSceneArg oArg)
        {
        }
    }
}
