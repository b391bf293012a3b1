/*
 * Receives the G2C garden banquet notification, and the handler changes no client state.
 */
namespace XMainClient
{
	internal class Process_PtcG2C_GardenBanquetNtf
	{

		public static void Process(PtcG2C_GardenBanquetNtf roPtc)
		{
		}
	}
}
