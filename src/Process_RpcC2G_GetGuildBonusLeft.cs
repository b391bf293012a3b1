/*
 * Passes the whole guild bonus left result to the red packet document; a null result shows the
 * ERR_FAILED error code instead.
 */
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_GetGuildBonusLeft
	{
        public static void OnReply(GetGuildBonusLeftArg oArg, GetGuildBonusLeftRes oRes)
        {
            // Non-null replies are forwarded whatever their error code, leaving any error handling
            // to ReceiveGuildBonusLeft.
            if (oRes == null)
            {
                XSingleton<UiUtility>.singleton.ShowErrorCode(ErrorCode.ERR_FAILED);
                return;
            }

            XGuildRedPacketDocument doc = XDocuments.GetSpecificDocument<XGuildRedPacketDocument>(XGuildRedPacketDocument.uuID);
            doc.ReceiveGuildBonusLeft(oRes);
        }

		public static void OnTimeout(GetGuildBonusLeftArg oArg)
		{
		}
	}
}
