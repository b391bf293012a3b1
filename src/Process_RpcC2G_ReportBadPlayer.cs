using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2G_ReportBadPlayer
	{
		public static void OnReply(ReportBadPlayerArg oArg, ReportBadPlayerRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(ReportBadPlayerArg oArg)
		{
			// This build has no handler for this request's timeout.
		}
	}
}
