/*
 * Reply and timeout handlers for returning to role selection; neither handler does anything with
 * its arguments.
 */
using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2N_ReturnToSelectRole
	{

		public static void OnReply(ReturnToSelectRoleArg oArg, ReturnToSelectRoleRes oRes)
		{
		}

		public static void OnTimeout(ReturnToSelectRoleArg oArg)
		{
		}
	}
}
