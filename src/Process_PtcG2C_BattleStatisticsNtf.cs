/*
 * Forwards the Data payload of each battle statistics notification to the combat statistics
 * document's OnGetStatistics.
 */
using UnityEngine;
using TALNEVEX;

namespace XMainClient
{
	internal class Process_PtcG2C_BattleStatisticsNtf
	{
		public static void Process(PtcG2C_BattleStatisticsNtf roPtc)
		{
			XDocuments.GetSpecificDocument<XCombatStatisticsDocument>(XCombatStatisticsDocument.uuID).OnGetStatistics(roPtc.Data);
		}
	}
}
