/*
 * Passes only the changeInfo part of the payload to the time-limit activity document's
 * ChangeActivityState.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_MulActivityStateChange
	{
		public static void Process(PtcG2C_MulActivityStateChange roPtc)
		{
			XTimeLimitActivityDocument.Doc.ChangeActivityState(roPtc.Data.changeInfo);
		}
	}
}
