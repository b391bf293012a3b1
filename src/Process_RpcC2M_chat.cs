using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2M_chat
	{
		public static void OnReply(ChatArg oArg, ChatRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(ChatArg oArg)
		{
		}
	}
}
