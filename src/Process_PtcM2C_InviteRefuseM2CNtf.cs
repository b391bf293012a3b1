namespace XMainClient
{
	internal class Process_PtcM2C_InviteRefuseM2CNtf
	{
		public static void Process(PtcM2C_InviteRefuseM2CNtf roPtc)
		{
			// This build has no handler for this notification.
		}
	}
}
