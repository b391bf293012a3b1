/*
 * Forwards the server's rename-count notice to the rename document by passing its count to
 * SetPlayerRenameTimes.
 */
using TALNEVEX;

namespace XMainClient
{
	internal class Process_PtcG2C_ChangeNameCountNtf
	{

		public static void Process(PtcG2C_ChangeNameCountNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XRenameDocument>(XRenameDocument.uuID).SetPlayerRenameTimes(roPtc.Data.count);
		}
	}
}
