/*
 * Passes the UpdateGuildArenaState payload of each message to
 * XGuildArenaDocument.OnUpdateGuildArenaState, looked up by uuID.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_UpdateGuildArenaState
	{
		public static void Process(PtcG2C_UpdateGuildArenaState roPtc)
		{
			XDocuments.GetSpecificDocument<XGuildArenaDocument>(XGuildArenaDocument.uuID).OnUpdateGuildArenaState(roPtc.Data);
		}
	}
}
