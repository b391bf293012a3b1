/*
 * Handles the guild auction request reply. A null reply shows a failure tip, and an
 * invalid-request code is reported with this class's full name; both stop processing there. Any
 * other error code shows a tip but processing continues, so the auction house document receives
 * every non-null reply that is not an invalid request, including failed ones.
 */
using TALNEVEX;
using XMainClient.UI;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2M_GuildAuctReqAll
	{

		public static void OnReply(TALNEVEX.GuildAuctReqArg oArg, TALNEVEX.GuildAuctReqRes oRes)
		{
			if (oRes == null)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(ErrorCode.ERR_FAILED, "fece00");
				return;
			}
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.errorcode != ErrorCode.ERR_SUCCESS)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
			}
			XDocuments.GetSpecificDocument<AuctionHouseDocument>(AuctionHouseDocument.uuID).OnServerReturn(oArg, oRes);
		}

		public static void OnTimeout(TALNEVEX.GuildAuctReqArg oArg)
		{
		}
	}
}
