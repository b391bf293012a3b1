/*
 * Hands the GmfOneBattleEnd payload of each message to
 * XGuildArenaBattleDocument.OnUpdateBattleEnd, looked up by its uuID.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_GmfOneBattleEndNtf
	{
		public static void Process(PtcG2C_GmfOneBattleEndNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID).OnUpdateBattleEnd(roPtc.Data);
		}
	}
}
