/*
 * Passes the notice's NignumBymon to XNightmareYardDocument, using 0 when the field was not set.
 */
using XMainClient;

namespace XMainClient
{
	internal class Process_PtcG2C_NigNumNtf
	{
		public static void Process(PtcG2C_NigNumNtf roPtc)
		{
			uint nignum = (uint)(roPtc.Data.NignumBymonSpecified ? roPtc.Data.NignumBymon : 0);
			XNightmareYardDocument.Doc.NigNumNtf(nignum);
		}
	}
}
