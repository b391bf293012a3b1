/*
 * Handles the reply to a guild card change request. Invalid requests go to the common
 * invalid-request handler, success updates the card game, and other errors may show a tip.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
namespace XMainClient
{
	class Process_RpcC2G_ChangeGuildCard
	{
		public static void OnReply(ChangeGuildCardArg oArg, ChangeGuildCardRes oRes)
		{
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				// The handler class's full name is passed to the invalid-request report.
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			XGuildJokerDocument specificDocument = XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID);
			// This is cleared for every code except invalid request, before the success check, so
			// a failed change also ends the wait.
			specificDocument.WaitRpc = false;
			if (oRes.errorcode == ErrorCode.ERR_SUCCESS)
			{
				// Passes the card the client sent together with the card and result the server
				// returned.
				specificDocument.ChangeCard(oArg.card, oRes.card, oRes.result);
				return;
			}
			// ERR_UNKNOWN ends silently, and any other failure code shows a system tip.
			if (oRes.errorcode != ErrorCode.ERR_UNKNOWN)
			{
				XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
			}
		}

		public static void OnTimeout(ChangeGuildCardArg oArg)
		{
		}
	}
}
