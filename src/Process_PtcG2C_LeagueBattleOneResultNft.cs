/*
 * Routes a single league battle result payload to the team league battle document's OnSmallReward
 * handler.
 */
namespace XMainClient
{
	internal class Process_PtcG2C_LeagueBattleOneResultNft
	{

		public static void Process(PtcG2C_LeagueBattleOneResultNft roPtc)
		{
			XDocuments.GetSpecificDocument<XTeamLeagueBattleDocument>(XTeamLeagueBattleDocument.uuID).OnSmallReward(roPtc.Data);
		}
	}
}
