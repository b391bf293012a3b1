/*
 * Passes each whole wedding load info notification to the wedding document.
 */
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class Process_PtcG2C_WeddingLoadInfoNtf
	{
		public static void Process(PtcG2C_WeddingLoadInfoNtf roPtc)
		{
			XWeddingDocument.Doc.OnWeddingLoadingInfoNtf(roPtc);
		}
	}
}
