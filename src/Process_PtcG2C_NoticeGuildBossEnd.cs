/*
 * Passes the NoticeGuildBossEnd payload to XGuildDragonDocument.DragonChallengeResult, looked up
 * by the document's uuID.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class Process_PtcG2C_NoticeGuildBossEnd
	{
		public static void Process(PtcG2C_NoticeGuildBossEnd roPtc)
		{
			XDocuments.GetSpecificDocument<XGuildDragonDocument>(XGuildDragonDocument.uuID).DragonChallengeResult(roPtc.Data);
		}
	}
}
