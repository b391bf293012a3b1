/*
 * Passes the whole notification object, not only its Data, to the PK invitation document's
 * PKInvitationNotify.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_InvFightNotify
	{
	    public static void Process(PtcM2C_InvFightNotify roPtc)
        {
        	XDocuments.GetSpecificDocument<XPKInvitationDocument>(XPKInvitationDocument.uuID).PKInvitationNotify(roPtc);
	    }
	}
}
