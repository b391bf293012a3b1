/*
 * Delivers the duel panel reply to the duel PVP document, skipping it when that document is not
 * found; timeouts are ignored.
 */
using XUtliPoolLib;
using XMainClient;
using XMainClient.UI;
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2M_DuelReqAll
	{
        //获取决斗面板数据
		public static void OnReply(DuelArg oArg, DuelRes oRes)
		{
            XDuelPVPDocument doc = XDocuments.GetSpecificDocument<XDuelPVPDocument>(XDuelPVPDocument.uuID);
            if (doc != null)
            {
                doc.ResDuePvPMainPanelInfo(oRes);
            }
		}

		public static void OnTimeout(DuelArg oArg)
		{
		}
	}
}
