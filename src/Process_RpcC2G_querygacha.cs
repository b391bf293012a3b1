/*
 * Applies the gacha query reply to the gacha document. The result frame flag is cleared first, and
 * failures surface as system tips. On success the gacha data is stored, queued shown items are
 * cleared, and any rewards are handed to the document.
 */
using UnityEngine;
using System.Reflection;
using ProtoBuf;
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    class Process_RpcC2G_querygacha
    {
        public static void OnReply(TALNEVEX.GachaArg oArg, TALNEVEX.GachaRes oRes)
        {
            XGachaDocument doc = XDocuments.GetSpecificDocument<XGachaDocument>(XGachaDocument.uuID);

            // This is cleared before any check, so the flag stays false even when the reply is
            // null or carries an error.
            doc.ShowGachaResultFrame = false;
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
                return;
            }

            if (oRes.error == ErrorCode.ERR_INVALID_REQUEST)
            {
                string fullClassName = MethodInfo.GetCurrentMethod().ReflectedType.FullName;
                XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullClassName);
                return;
            }

            if (oRes.error == ErrorCode.ERR_SUCCESS)
            {
                doc.SetGachaData(oRes.gachainfo);
                // The shown-item queue is cleared before the new rewards are set, so the two steps
                // keep this order.
                XDocuments.GetSpecificDocument<XShowGetItemDocument>(XShowGetItemDocument.uuID).ClearItemQueue();

                // With zero rewards, only the gacha data is updated.
                if (oRes.rewards.Count != 0)
                {
                    doc.SetGachaResultData(oRes.rewards);
                }
            }
            else
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.error, "fece00");
            }
        }

        public static void OnTimeout(TALNEVEX.GachaArg oArg)
        {
        }
    }
}
