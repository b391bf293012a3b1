namespace XMainClient
{
	internal class Process_PtcG2C_ScenePrepareInfoNtf
	{
		public static void Process(PtcG2C_ScenePrepareInfoNtf roPtc)
		{
			// This build has no handler for this notification.
		}
	}
}
