/*
 * Routes the overall league battle result payload to the team league battle document's OnBigReward
 * handler.
 */
namespace XMainClient
{
	internal class Process_PtcG2C_LeagueBattleResultNtf
	{

		public static void Process(PtcG2C_LeagueBattleResultNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XTeamLeagueBattleDocument>(XTeamLeagueBattleDocument.uuID).OnBigReward(roPtc.Data);
		}
	}
}
