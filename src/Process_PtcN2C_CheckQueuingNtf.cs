/*
 * Acts on the queue-check result from the server. Success moves the login flow to character
 * selection. Queuing shows the wait using the role count and time left. Any other error code is
 * ignored.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcN2C_CheckQueuingNtf
	{

		public static void Process(PtcN2C_CheckQueuingNtf roPtc)
		{
			switch (roPtc.Data.errorcode)
			{
			case ErrorCode.ERR_SUCCESS:
			{
				XSingleton<XLoginDocument>.singleton.EnterToSelectChar();
				break;
			}
			case ErrorCode.ERR_ACCOUNT_QUEUING:
			{
				XSingleton<XLoginDocument>.singleton.WaitForServerQueue(roPtc.Data.rolecount, roPtc.Data.timeleft);
				break;
			}
			}
		}
	}
}
