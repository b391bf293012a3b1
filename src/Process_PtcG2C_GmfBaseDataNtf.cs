/*
 * Passes the GmfRoleDatas payload of each GmfBaseDataNtf message to
 * XGuildArenaBattleDocument.OnUpdateGuildArenaBattle.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_GmfBaseDataNtf
	{
		public static void Process(PtcG2C_GmfBaseDataNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID).OnUpdateGuildArenaBattle(roPtc.Data);
		}
	}
}
