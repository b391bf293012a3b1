/*
 * Reply and timeout hooks for the jade slot purchase call; both bodies are empty, so results go
 * unhandled.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_BuyJadeSlotNew
	{
		public static void OnReply(BuyJadeSlotNewArg oArg, BuyJadeSlotNewRes oRes)
		{
        }
		public static void OnTimeout(BuyJadeSlotNewArg oArg)
		{
		}
	}
}
