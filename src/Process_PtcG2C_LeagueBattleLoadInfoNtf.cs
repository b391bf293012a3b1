/*
 * Hands the league battle load info payload to the team league battle document through
 * SetBattlePKInfo.
 */
namespace XMainClient
{
	internal class Process_PtcG2C_LeagueBattleLoadInfoNtf
	{

		public static void Process(PtcG2C_LeagueBattleLoadInfoNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XTeamLeagueBattleDocument>(XTeamLeagueBattleDocument.uuID).SetBattlePKInfo(roPtc.Data);
		}
	}
}
