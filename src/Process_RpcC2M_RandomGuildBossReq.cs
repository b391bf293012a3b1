/*
 * Handles the reply to a random guild boss request. A missing reply or a nonzero error code shows
 * an error tip. On success, oArg.request picks the follow-up: 1 shows the GUILD_SEND_FRIEND tip,
 * and 2 stores the returned remaining time. Timeouts are ignored.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_RandomGuildBossReq
	{
		public static void OnReply(RandomGuildBossArg oArg, RandomGuildBossRes oRes)
		{
			if (oRes == null)
			{
				// With no reply there is no server code, so the generic ERR_FAILED is shown.
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.errorcode == 0U)
			{
				XRandomBossDocument specificDocument = XDocuments.GetSpecificDocument<XRandomBossDocument>(XRandomBossDocument.uuID);
				// Any request value other than 1 or 2 succeeds with no visible effect.
				if (oArg.request == 1U)
				{
					XSingleton<UiUtility>.singleton.ShowSystemTip(XStringDefineProxy.GetString("GUILD_SEND_FRIEND"), "fece00");
				}
				else if (oArg.request == 2U)
				{
					specificDocument.SetGuildBossLeftTime(oRes.lefttime);
				}
			}
			else
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
			}
		}

		public static void OnTimeout(RandomGuildBossArg oArg)
		{
		}
	}
}
