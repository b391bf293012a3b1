/*
 * Handles NSelectOne replies and timeouts; both handlers ignore their arguments.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_RpcC2G_NSelectOne
	{
		public static void OnReply(NSelectOneArg oArg, NSelectOneRes oRes)
		{
		}

		public static void OnTimeout(NSelectOneArg oArg)
		{
		}
	}
}
