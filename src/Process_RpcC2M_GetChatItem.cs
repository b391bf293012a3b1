using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2M_GetChatItem
	{
		public static void OnReply(GetChatItemArg oArg, GetChatItemRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(GetChatItemArg oArg)
		{
			// This build has no handler for this request's timeout.
		}
	}
}
