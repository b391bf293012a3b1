/*
 * Keeps the latest battle statistics notice; each OnGetStatistics replaces the previous one, and
 * Statistics is null until the first arrives.
 */
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XCombatStatisticsDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XCombatStatisticsDocument");

		public override uint ID
		{
			get
			{
				return XCombatStatisticsDocument.uuID;
			}
		}

		public BattleStatisticsNtf Statistics { get; private set; }

		public void OnGetStatistics(BattleStatisticsNtf data)
		{
			this.Statistics = data;
		}
	}
}
