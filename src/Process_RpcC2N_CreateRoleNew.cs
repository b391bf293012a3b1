/*
 * Reply and timeout handlers for creating a role; neither handler does anything with its
 * arguments.
 */
using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2N_CreateRoleNew
	{

		public static void OnReply(CreateRoleNewArg oArg, CreateRoleNewRes oRes)
		{
		}

		public static void OnTimeout(CreateRoleNewArg oArg)
		{
		}
	}
}
