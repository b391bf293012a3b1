/*
 * Receives the share random gift notification, and the handler body does no work.
 */
namespace XMainClient
{
	internal class Process_PtcG2C_ShareRandomGiftNtf
	{

		public static void Process(PtcG2C_ShareRandomGiftNtf roPtc)
		{
		}
	}
}
