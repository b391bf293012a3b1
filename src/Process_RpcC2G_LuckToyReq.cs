using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2G_LuckToyReq
	{
		public static void OnReply(LuckToyReqArg oArg, LuckToyReqRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(LuckToyReqArg oArg)
		{
			// This build has no handler for this request's timeout.
		}
	}
}
