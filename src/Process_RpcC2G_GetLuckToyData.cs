using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2G_GetLuckToyData
	{
		public static void OnReply(GetLuckToyDataArg oArg, GetLuckToyDataRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(GetLuckToyDataArg oArg)
		{
			// This build has no handler for this request's timeout.
		}
	}
}
