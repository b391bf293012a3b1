/*
 * Handles the ActivatAtlas reply. Any non-success error code is shown as a system tip and handling
 * stops there. As a result, the card collect document's OnActive only receives successful replies,
 * together with the original request.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2G_ActivatAtlas
    internal class Process_RpcC2G_ActivatAtlas
    {
        public static void OnReply(ActivatAtlasArg oArg, ActivatAtlasRes oRes)
        {
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

            XDocuments.GetSpecificDocument<XCardCollectDocument>(XCardCollectDocument.uuID).OnActive(oArg, oRes);
        }

        public static void OnTimeout(ActivatAtlasArg oArg)
        {
        }
    }
}
