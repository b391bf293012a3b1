/*
 * Passes the league battle base data payload directly to the team league battle document's
 * UpdateBattleBaseData.
 */
namespace XMainClient
{
	internal class Process_PtcG2C_LeagueBattleBaseDataNtf
	{

		public static void Process(PtcG2C_LeagueBattleBaseDataNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XTeamLeagueBattleDocument>(XTeamLeagueBattleDocument.uuID).UpdateBattleBaseData(roPtc.Data);
		}
	}
}
