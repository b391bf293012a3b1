using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2M_AskGuildArenaTeamInfoNew
	{
		public static void OnReply(AskGuildArenaTeamInfoArg oArg, AskGuildArenaTeamInfoRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(AskGuildArenaTeamInfoArg oArg)
		{
		}
	}
}
