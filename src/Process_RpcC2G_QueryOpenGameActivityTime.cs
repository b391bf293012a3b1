/*
 * Handles the open-game activity time reply, whose status field is errcode. Any code except an
 * invalid request passes timeLeft to the achievement document's SetOpenServerActivityTime.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
namespace XMainClient
{
	class Process_RpcC2G_QueryOpenGameActivityTime
	{
		public static void OnReply(QueryOpenGameArg oArg, QueryOpenGameRes oRes)
		{
			if (oRes.errcode == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			// This is applied even for failure codes, because only an invalid request returns
			// early.
			XDocuments.GetSpecificDocument<XAchievementDocument>(XAchievementDocument.uuID).SetOpenServerActivityTime(oRes.timeLeft);
		}

		public static void OnTimeout(QueryOpenGameArg oArg)
		{
		}
	}
}
