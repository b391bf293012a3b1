/*
 * Reply and timeout hooks for the pay-revive request; both bodies are empty, so results go
 * unhandled.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_RpcC2G_VsPayReviveReq
	{
		public static void OnReply(VsPayRevivePara oArg, VsPayReviveRes oRes)
		{
        }
		public static void OnTimeout(VsPayRevivePara oArg)
		{
		}
	}
}
