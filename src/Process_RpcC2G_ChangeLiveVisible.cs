using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2G_ChangeLiveVisible
	{
		public static void OnReply(ChangeLiveVisibleArg oArg, ChangeLiveVisibleRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(ChangeLiveVisibleArg oArg)
		{
		}
	}
}
