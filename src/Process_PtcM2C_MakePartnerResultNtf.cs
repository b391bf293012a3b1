/*
 * Forwards the whole notification to the shared XPartnerDocument.Doc instance's MakePartnerResult
 * handler.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_MakePartnerResultNtf
	{
		public static void Process(PtcM2C_MakePartnerResultNtf roPtc)
		{	
			XPartnerDocument.Doc.MakePartnerResult(roPtc);
		}
	}
}
