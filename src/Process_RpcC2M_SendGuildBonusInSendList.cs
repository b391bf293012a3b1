/*
 * Handles the reply to sending a guild bonus from the send list. Only a missing reply is handled
 * here, with the generic failure error code. Otherwise the argument and reply, whatever their
 * result, go to the red packet document.
 */
using ProtoBuf;
using TALNEVEX;
using XUtliPoolLib;
using XMainClient.UI;
using UILib;

namespace XMainClient
{
    class Process_RpcC2M_SendGuildBonusInSendList
    {
        public static void OnReply(TALNEVEX.SendGuildBonusInSendListArg oArg, TALNEVEX.SendGuildBonusInSendListRes oRes)
        {
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            XDocuments.GetSpecificDocument<XGuildRedPacketDocument>(XGuildRedPacketDocument.uuID).ReceiveGuildBonusInSend(oArg, oRes);
        }

        public static void OnTimeout(TALNEVEX.SendGuildBonusInSendListArg oArg)
        {
        }
    }
}
