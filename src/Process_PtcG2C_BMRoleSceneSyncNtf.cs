/*
 * Looks up the big melee battle document by uuID and hands it the whole role-scene sync packet
 * through SetBattleData.
 */
namespace XMainClient
{
	class Process_PtcG2C_BMRoleSceneSyncNtf
	{
		public static void Process(PtcG2C_BMRoleSceneSyncNtf roPtc)
		{
			XBigMeleeBattleDocument doc = XDocuments.GetSpecificDocument<XBigMeleeBattleDocument>(XBigMeleeBattleDocument.uuID);
			doc.SetBattleData(roPtc);
		}
	}
}
