/*
 * Passes the countdown payload from the notification straight to the race document's RefreshTime,
 * with no checks.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_HorseCountDownTimeNtf
	{
	    public static void Process(PtcG2C_HorseCountDownTimeNtf roPtc)
        {
        	XDocuments.GetSpecificDocument<XRaceDocument>(XRaceDocument.uuID).RefreshTime(roPtc.Data);
	    }
	}
}
