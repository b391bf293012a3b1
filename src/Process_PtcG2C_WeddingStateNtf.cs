/*
 * Hands each wedding state notification to the wedding document's state handler.
 */
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class Process_PtcG2C_WeddingStateNtf
	{
		public static void Process(PtcG2C_WeddingStateNtf roPtc)
		{
			XWeddingDocument.Doc.WeddingStateNtf(roPtc);
		}
	}
}
