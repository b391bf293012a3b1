/*
 * Forwards the whole notification to XPartnerDocument.Doc's UpdatePartnerToClient with no checks
 * of its own.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_UpdatePartnerToClient
	{
		public static void Process(PtcM2C_UpdatePartnerToClient roPtc)
		{	
			XPartnerDocument.Doc.UpdatePartnerToClient(roPtc);
		}
	}
}
