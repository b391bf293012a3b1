/*
 * Handles the start-card-game reply. Invalid requests are reported by class name, success passes
 * card, result and store to the guild joker document's ShowCard, and any other code shows a system
 * tip.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
namespace XMainClient
{
	class Process_RpcC2G_StartGuildCard
	{
		public static void OnReply(StartGuildCardArg oArg, StartGuildCardRes oRes)
		{
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.errorcode == ErrorCode.ERR_SUCCESS)
			{
				XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID).ShowCard(oRes.card, oRes.result, oRes.store);
				return;
			}
			// Every failure code reaches this line, ERR_UNKNOWN included.
			XSingleton<UiUtility>.singleton.ShowSystemTip(oRes.errorcode, "fece00");
		}

		public static void OnTimeout(StartGuildCardArg oArg)
		{
		}
	}
}
