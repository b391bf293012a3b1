/*
 * Reply and timeout hooks for the jade operation call; both bodies are empty, so results go
 * unhandled.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_JadeOperationNew
	{
		public static void OnReply(JadeOperationNewArg oArg, JadeOperationNewRes oRes)
		{
        }
		public static void OnTimeout(JadeOperationNewArg oArg)
		{
		}
	}
}
