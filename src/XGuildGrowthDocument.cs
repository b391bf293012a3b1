/*
 * Stores guild growth figures from the server: the current hall and school points, the player's
 * latest gains, the hall buff list and one levelled buff, the weekly build ranking with its weekly
 * totals, and the donation history. Each setter overwrites its values with what it is given and
 * checks nothing. The two lists start empty, so readers never see null before the first update.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildGrowthDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildGrowthDocument");

		public override uint ID
		{
			get { return XGuildGrowthDocument.uuID; }
		}

		public uint HallPoint { get; private set; }

		public uint SchoolPoint { get; private set; }

		// The player's own latest gains, kept for the item-get display that this build lacks.
		public uint HallPointGet { get; private set; }

		public uint SchoolPointGet { get; private set; }

		public GuildHallGetBuffList_M2C BuffList { get; private set; }

		public GuildHallBuffData LevelUpBuff { get; private set; }

		public List<GuildSchoolHallRankUnit> RankList { get; private set; } = new List<GuildSchoolHallRankUnit>();

		public uint WeeklyHallPoint { get; private set; }

		public uint WeeklySchoolPoint { get; private set; }

		public uint WeeklyHuntingCount { get; private set; }

		public uint WeeklyDonateCount { get; private set; }

		public List<GuildZiCaiDonateHistoryData> GrowthRecordList { get; private set; } = new List<GuildZiCaiDonateHistoryData>();

		public void SetPoint(uint hallPoint, uint schoolPoint)
		{
			// Both totals are replaced together, not added to.
			this.HallPoint = hallPoint;
			this.SchoolPoint = schoolPoint;
		}

		public void CheckShowItemGet(uint deltaHallPoint, uint deltaSchoolPoint)
		{
			// The deltas are stored as given, and a later call overwrites rather than sums. For
			// example, gains of 5 and then 3 leave HallPointGet at 3.
			this.HallPointGet = deltaHallPoint;
			this.SchoolPointGet = deltaSchoolPoint;
		}

		public void OnBuffListReply(GuildHallGetBuffList_M2C oRes)
		{
			this.BuffList = oRes;
		}

		public void OnBuffLevelUpSuccess(GuildHallBuffData buffData)
		{
			this.LevelUpBuff = buffData;
		}

		public void OnBuildRankGet(List<GuildSchoolHallRankUnit> rankList, uint weeklyHallPoint, uint weeklySchoolPoint, uint weeklyHuntingCount, uint weeklyDonateCount)
		{
			// The rank list and the four weekly totals are replaced in one call, so they always
			// come from the same update. The caller's list is stored by reference, so a null
			// argument makes RankList null.
			this.RankList = rankList;
			this.WeeklyHallPoint = weeklyHallPoint;
			this.WeeklySchoolPoint = weeklySchoolPoint;
			this.WeeklyHuntingCount = weeklyHuntingCount;
			this.WeeklyDonateCount = weeklyDonateCount;
		}

		public void OnGrowthRecordListGet(List<GuildZiCaiDonateHistoryData> dataList)
		{
			// Kept by reference, as with RankList.
			this.GrowthRecordList = dataList;
		}
	}
}
