/*
 * Handles the reply listing guild bonuses to send. A missing reply shows the generic failure error
 * code; otherwise the whole reply goes to the red packet document, whatever its result.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;

namespace XMainClient
{
    class Process_RpcC2M_GetGuildBonusSendList
    {
        public static void OnReply(TALNEVEX.GetGuildBonusSendListArg oArg, TALNEVEX.GetGuildBonusSendListRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            XDocuments.GetSpecificDocument<XGuildRedPacketDocument>(XGuildRedPacketDocument.uuID).ReceiveGuildBonusSendList(oRes);
        }

        public static void OnTimeout(TALNEVEX.GetGuildBonusSendListArg oArg)
        {
        }
    }
}
