/*
 * Handles the breakAtlas reply the same way as the other atlas replies. An error code is shown as
 * a system tip and returns early, so OnBreak on the card collect document only sees successful
 * replies with their request.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
    // RpcC2G_breakAtlas
    internal class Process_RpcC2G_breakAtlas
    {
        public static void OnReply(breakAtlas oArg, breakAtlasRes oRes)
        {
            if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
            {
                XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
                return;
            }

            XDocuments.GetSpecificDocument<XCardCollectDocument>(XCardCollectDocument.uuID).OnBreak(oArg, oRes);
        }

        public static void OnTimeout(breakAtlas oArg)
        {
        }
    }
}
