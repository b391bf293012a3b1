namespace XMainClient
{
	internal class Process_PtcG2C_BuffNotify
	{
		public static void Process(PtcG2C_BuffNotify roPtc)
		{
			// This build has no handler for this notification.
		}
	}
}
