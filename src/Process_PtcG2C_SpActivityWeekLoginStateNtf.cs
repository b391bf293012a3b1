/*
 * Passes the week-login state notification's Data straight to XOperatingActivityDocument.SetState,
 * with no null check on Data.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	class Process_PtcG2C_SpActivityWeekLoginStateNtf
	{
        public static void Process( PtcG2C_SpActivityWeekLoginStateNtf roPtc )
        {
            XDocuments.GetSpecificDocument<XOperatingActivityDocument>(XOperatingActivityDocument.uuID).SetState(roPtc.Data);
        }
	}
}
