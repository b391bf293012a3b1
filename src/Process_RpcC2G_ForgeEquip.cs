using TALNEVEX;

namespace XMainClient
{
	internal class Process_RpcC2G_ForgeEquip
	{
		public static void OnReply(ForgeEquipArg oArg, ForgeEquipRes oRes)
		{
			// This build has no handler for this reply.
		}

		public static void OnTimeout(ForgeEquipArg oArg)
		{
			// This build has no handler for this request's timeout.
		}
	}
}
