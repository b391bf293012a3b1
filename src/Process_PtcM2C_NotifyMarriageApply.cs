/*
 * Forwards each whole marriage apply notification to the wedding document's handler.
 */
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class Process_PtcM2C_NotifyMarriageApply
	{
		public static void Process(PtcM2C_NotifyMarriageApply roPtc)
		{
			XWeddingDocument.Doc.OnGetMarriageApplyNotify(roPtc);
		}
	}
}
