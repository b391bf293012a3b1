/*
 * Handles the reply to a garden fish info request in three ways. A missing reply or any failing
 * result makes the fishing document leave fishing and shows a system tip with the code. An
 * invalid-request code is reported through the UI utility with this class's full name and leaves
 * fishing state as it is. A successful reply stores the returned fish level and experience in the
 * fishing document.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;
using UnityEngine;

namespace XMainClient
{
    class Process_RpcC2M_GardenFishInfo
    {
        public static void OnReply(TALNEVEX.GardenFishInfoArg oArg, TALNEVEX.GardenFishInfoRes oRes)
        {
            XHomeFishingDocument doc = XDocuments.GetSpecificDocument<XHomeFishingDocument>(XHomeFishingDocument.uuID);
            if (oRes == null)
            {
                doc.ErrorLeaveFishing();
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
            {
                // Yields the declaring type's full name, here
                // XMainClient.Process_RpcC2M_GardenFishInfo.
                string oMethod = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(oMethod);
                return;
            }


            if (oRes.result != ErrorCode.ERR_SUCCESS)
            {
                doc.ErrorLeaveFishing();
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.result, "fece00");
                return;
            }

            doc.SetLevelExpInfo(oRes.fish_level, oRes.experiences);
        }

        public static void OnTimeout(TALNEVEX.GardenFishInfoArg oArg)
        {
        }
    }
}
