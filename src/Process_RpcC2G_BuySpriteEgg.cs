using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2G_BuySpriteEgg
	{
		public static void OnReply(BuySpriteEggArg oArg, BuySpriteEggRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(BuySpriteEggArg oArg)
		{
		}
	}
}
