/*
 * Reply and timeout handlers for selecting a role; neither handler does anything with its
 * arguments.
 */
using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2N_SelectRoleNew
	{

		public static void OnReply(SelectRoleNewArg oArg, SelectRoleNewRes oRes)
		{
		}

		public static void OnTimeout(SelectRoleNewArg oArg)
		{
		}
	}
}
