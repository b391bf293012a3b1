/*
 * Handles the reply to a garden steal request. A missing reply shows a generic failure tip, and an
 * invalid-request code is reported with this class's full name. Every other result, success or
 * not, goes with the requested farmland id to the home plant document.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;
using UnityEngine;

namespace XMainClient
{
    class Process_RpcC2M_GardenSteal
    {

        public static void OnReply(TALNEVEX.GardenStealArg oArg, TALNEVEX.GardenStealRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
            {
                string oMethod = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(oMethod);
                return;
            }

            HomePlantDocument.Doc.OnHomeStealBack(oArg.farmland_id, oRes);
        }


        public static void OnTimeout(TALNEVEX.GardenStealArg oArg)
        {
        }
    }
}
