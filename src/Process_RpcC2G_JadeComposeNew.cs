/*
 * Reply and timeout hooks for the jade compose call; both bodies are empty, so results go
 * unhandled.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_JadeComposeNew
	{
		public static void OnReply(JadeComposeNewArg oArg, JadeComposeNewRes oRes)
		{
        }
		public static void OnTimeout(JadeComposeNewArg oArg)
		{
		}
	}
}
