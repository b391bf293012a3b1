/*
 * Forwards the decoded payload, roPtc.Data, to OnZhanLingNotify on the guild territory document
 * fetched by its uuID.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcG2C_GCFZhanLingNotify
	{
	    public static void Process(PtcG2C_GCFZhanLingNotify roPtc)
        {
        	XDocuments.GetSpecificDocument<XGuildTerritoryDocument>(XGuildTerritoryDocument.uuID).OnZhanLingNotify(roPtc.Data);
	    }
	}
}
