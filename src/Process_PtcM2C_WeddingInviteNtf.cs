/*
 * Forwards each whole wedding invite notification to the wedding document's invite handler.
 */
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class Process_PtcM2C_WeddingInviteNtf
	{
		public static void Process(PtcM2C_WeddingInviteNtf roPtc)
		{
			XWeddingDocument.Doc.WeddingInviteNtf(roPtc);
		}
	}
}
