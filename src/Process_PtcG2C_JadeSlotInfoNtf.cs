/*
 * Receives the jade slot notification that PtcG2C_JadeSlotInfoNtf.Process forwards, but the
 * handler body does nothing with it.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_JadeSlotInfoNtf
	{
		public static  void Process(PtcG2C_JadeSlotInfoNtf roPtc)
		{
        }
	}
}
