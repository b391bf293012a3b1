using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2M_KMatchCommonReq
	{
		public static void OnReply(KMatchCommonArg oArg, KMatchCommonRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(KMatchCommonArg oArg)
		{
			// This build has no handler for this request's timeout.
		}
	}
}
