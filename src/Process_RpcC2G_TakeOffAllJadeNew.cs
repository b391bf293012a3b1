/*
 * Reply and timeout hooks for the take-off-all-jade call; both bodies are empty, so results go
 * unhandled.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_TakeOffAllJadeNew
	{
		public static void OnReply(TakeOffAllJadeNewArg oArg, TakeOffAllJadeNewRes oRes)
		{
        }
		public static void OnTimeout(TakeOffAllJadeNewArg oArg)
		{
		}
	}
}
