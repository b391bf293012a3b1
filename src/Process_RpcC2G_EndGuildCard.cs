/*
 * Handles the end-of-card-game reply. Invalid requests are reported by class name, success passes
 * the result to the guild joker document's EndCardGame, and every other code shows a system tip.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
namespace XMainClient
{
	class Process_RpcC2G_EndGuildCard
	{
		public static void OnReply(EndGuildCardArg oArg, EndGuildCardRes oRes)
		{
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.errorcode == ErrorCode.ERR_SUCCESS)
			{
				XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID).EndCardGame(oRes.result);
				return;
			}
			// Unlike the change-card reply, ERR_UNKNOWN is not excluded here.
			XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
		}

		public static void OnTimeout(EndGuildCardArg oArg)
		{
		}
	}
}
