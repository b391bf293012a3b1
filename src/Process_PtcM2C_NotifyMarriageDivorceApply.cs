/*
 * Forwards each whole marriage divorce apply notification to the wedding document's divorce
 * handler.
 */
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class Process_PtcM2C_NotifyMarriageDivorceApply
	{
		public static void Process(PtcM2C_NotifyMarriageDivorceApply roPtc)
		{
			XWeddingDocument.Doc.OnGetMarriageDivorceNotify(roPtc);
		}
	}
}
