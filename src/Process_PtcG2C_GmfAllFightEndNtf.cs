/*
 * Takes the payload of a GmfAllFightEndNtf message and hands it to the shared
 * XGuildArenaBattleDocument's OnAllFightEnd.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_GmfAllFightEndNtf
	{
		public static void Process(PtcG2C_GmfAllFightEndNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XGuildArenaBattleDocument>(XGuildArenaBattleDocument.uuID).OnAllFightEnd(roPtc.Data);
		}
	}
}
