/*
 * Receives the pay-revive notification forwarded by PtcG2C_VsPayReviveNtf.Process, but the handler
 * body does nothing with it.
 */
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_VsPayReviveNtf
	{
		public static  void Process(PtcG2C_VsPayReviveNtf roPtc)
		{
        }
	}
}
