/*
 * Handles the AutoBreakAtlas reply. A non-success error code is shown as a system tip and ends
 * handling, so only a successful reply reaches OnAutoBreak on the card collect document, paired
 * with its request.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2G_AutoBreakAtlas
    internal class Process_RpcC2G_AutoBreakAtlas
    {
        public static void OnReply(AutoBreakAtlasArg oArg, AutoBreakAtlasRes oRes)
        {
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

            XDocuments.GetSpecificDocument<XCardCollectDocument>(XCardCollectDocument.uuID).OnAutoBreak(oArg, oRes);
        }

        public static void OnTimeout(AutoBreakAtlasArg oArg)
        {
        }
    }
}
