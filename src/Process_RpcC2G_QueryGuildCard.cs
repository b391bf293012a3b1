/*
 * Handles the guild card query reply by loading playcount, changecount, buychangcount, bestcards
 * and bestrole into the guild joker document.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
namespace XMainClient
{
	class Process_RpcC2G_QueryGuildCard
	{
		public static void OnReply(QueryGuildCardArg oArg, QueryGuildCardRes oRes)
		{
			if (oRes.errorcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			// There is no success check here, so any code except invalid request applies the reply
			// fields, and the document receives whatever values the reply carries.
			XGuildJokerDocument specificDocument = XDocuments.GetSpecificDocument<XGuildJokerDocument>(XGuildJokerDocument.uuID);
			specificDocument.SetGameCount(oRes.playcount, oRes.changecount, oRes.buychangcount);
			specificDocument.SetBestCard(oRes.bestcards, oRes.bestrole);
		}

		public static void OnTimeout(QueryGuildCardArg oArg)
		{
		}
	}
}
