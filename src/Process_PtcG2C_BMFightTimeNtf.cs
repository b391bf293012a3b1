/*
 * Looks up the big melee battle document by its uuID and gives it the whole fight-time packet
 * through SetBattleTime.
 */
namespace XMainClient
{
	class Process_PtcG2C_BMFightTimeNtf
	{
		public static void Process(PtcG2C_BMFightTimeNtf roPtc)
		{
			XBigMeleeBattleDocument battleDoc = XDocuments.GetSpecificDocument<XBigMeleeBattleDocument>(XBigMeleeBattleDocument.uuID);
			battleDoc.SetBattleTime(roPtc);
		}
	}
}
