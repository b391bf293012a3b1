/*
 * Fetches the big melee battle document by uuID and passes the whole relive packet to its
 * SetReviveTime.
 */
namespace XMainClient
{
	class Process_PtcG2C_BigMeleeReliveNtf
	{
		public static void Process(PtcG2C_BigMeleeReliveNtf roPtc)
		{
			XBigMeleeBattleDocument doc = XDocuments.GetSpecificDocument<XBigMeleeBattleDocument>(XBigMeleeBattleDocument.uuID);
			doc.SetReviveTime(roPtc);
		}
	}
}
