using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2G_SelectHeroAncientPower
	{
		public static void OnReply(SelectHeroAncientPowerArg oArg, SelectHeroAncientPowerRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(SelectHeroAncientPowerArg oArg)
		{
			// This build has no handler for this request's timeout.
		}
	}
}
