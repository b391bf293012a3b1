/*
 * Forwards the whole notification to XMentorshipDocument.Doc, which handles it in
 * OnGetMentorshipNotify.
 */
using XUtliPoolLib;
using UILib;
using UnityEngine;
using ProtoBuf;
using TALNEVEX;

namespace XMainClient
{
	class Process_PtcM2C_NotifyMentorApply
	{
		public static void Process(PtcM2C_NotifyMentorApply roPtc)
		{	
			XMentorshipDocument.Doc.OnGetMentorshipNotify(roPtc);
		}
	}
}
