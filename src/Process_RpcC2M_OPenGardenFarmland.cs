/*
 * Handles the reply to opening a new garden farmland. A missing reply shows a generic failure tip,
 * and an invalid-request result is reported with this class's full name. Any other result is
 * passed with the requested farmland id to the home plant document, which handles success and
 * failure itself.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;
using UnityEngine;

namespace XMainClient
{
    class Process_RpcC2M_OPenGardenFarmland
    {
        public static void OnReply(TALNEVEX.OpenGardenFarmlandArg oArg, TALNEVEX.OpenGardenFarmlandRes oRes)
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

            HomePlantDocument.Doc.OnBreakNewFarmlandBack(oArg.farmland_id, oRes);
        }

        public static void OnTimeout(TALNEVEX.OpenGardenFarmlandArg oArg)
        {
        }
    }
}
