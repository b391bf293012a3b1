/*
 * Hands the notification's payload to the race document's RaceComplete, with no validation here.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_HorseFinalNtf
	{
	    public static void Process(PtcG2C_HorseFinalNtf roPtc)
        {
        	XDocuments.GetSpecificDocument<XRaceDocument>(XRaceDocument.uuID).RaceComplete(roPtc.Data);
	    }
	}
}
