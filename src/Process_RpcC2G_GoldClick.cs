/*
 * Handles the money tree click reply. An error code is shown as a system tip and stops processing.
 * On success, the requested type, the count and the reply go to the welfare document. Timeouts do
 * nothing.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_GoldClick
	{

		public static void OnReply(GoldClickArg oArg, GoldClickRes oRes)
		{
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
				return;
			}
			XDocuments.GetSpecificDocument<XWelfareDocument>(XWelfareDocument.uuID).OnGetMoneyTreeInfo(oArg.type, oArg.count, oRes);
		}

		public static void OnTimeout(GoldClickArg oArg)
		{
		}
	}
}
