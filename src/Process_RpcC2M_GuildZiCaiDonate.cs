using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2M_GuildZiCaiDonate
	{
		public static void OnReply(GuildZiCaiDonate_C2M oArg, GuildZiCaiDonate_M2C oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(GuildZiCaiDonate_C2M oArg)
		{
			// This build has no handler for this request's timeout.
		}
	}
}
