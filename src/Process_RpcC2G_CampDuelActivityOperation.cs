using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2G_CampDuelActivityOperation
	{
		public static void OnReply(CampDuelActivityOperationArg oArg, CampDuelActivityOperationRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(CampDuelActivityOperationArg oArg)
		{
		}
	}
}
