/*
 * Hands the SynGuildArenaBattleInfo payload of each message to
 * XGuildArenaDocument.OnSynGuildArenaBattleInfos for the guild arena.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_SynGuildArenaBattleInfo
	{
		public static void Process(PtcG2C_SynGuildArenaBattleInfo roPtc)
		{
			XDocuments.GetSpecificDocument<XGuildArenaDocument>(XGuildArenaDocument.uuID).OnSynGuildArenaBattleInfos(roPtc.Data);
		}
	}
}
