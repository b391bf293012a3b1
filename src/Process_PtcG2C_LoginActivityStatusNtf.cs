/*
 * Receives the login activity status notification, and the handler reads nothing from it and
 * changes no state.
 */
namespace XMainClient
{
	internal class Process_PtcG2C_LoginActivityStatusNtf
	{

		public static void Process(PtcG2C_LoginActivityStatusNtf roPtc)
		{
		}
	}
}
