/*
 * Handles the chapter chest fetch reply, which reports its status in result rather than errorcode;
 * on success the stage progress singleton is told which chest was fetched.
 */
using ProtoBuf;
using XUtliPoolLib;
using TALNEVEX;
using XMainClient;
using XMainClient.UI;
using System.Reflection;
namespace XMainClient
{
	class Process_RpcC2G_FetchChapterChest
	{
		public static void OnReply(FetchChapterChestArg oArg, FetchChapterChestRes oRes)
		{
			if (oRes.result == ErrorCode.ERR_INVALID_REQUEST)
			{
				string fullName = System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName;
				XSingleton<UiUtility>.singleton.OnGetInvalidRequest(fullName);
				return;
			}
			if (oRes.result == ErrorCode.ERR_SUCCESS)
			{
				// The chapter and chest ids come from the sent argument, not the reply. Failure
				// codes other than invalid request are ignored and show no tip.
				XSingleton<XStageProgress>.singleton.OnFetchChapterBoxSucc(oArg.chapterID, oArg.chestID);
			}
		}

		public static void OnTimeout(FetchChapterChestArg oArg)
		{
		}
	}
}
