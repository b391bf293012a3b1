/*
 * Stores the guild small monster state, which one call sets: today's count, the current and next
 * camp IDs, and the camp rank list. All four are replaced together. The rank list is the caller's
 * own, so a null argument leaves RankInfos null.
 */
using System.Collections.Generic;
using TALNEVEX;
using XUtliPoolLib;

namespace XMainClient
{
	internal class XGuildSmallMonsterDocument : XDocComponent
	{
		public static readonly uint uuID = XSingleton<XCommon>.singleton.XHash("XGuildSmallMonsterDocument");

		public override uint ID
		{
			get
			{
				return XGuildSmallMonsterDocument.uuID;
			}
		}

		public int CurrDayCount { get; private set; }

		public int CurCampID { get; private set; }

		public int NextCampID { get; private set; }

		public List<GuildCampRankInfo> RankInfos { get; private set; } = new List<GuildCampRankInfo>();

		public void SetGuildSmallMonsterInfo(int currDayCount, int curCampID, int nextCampID, List<GuildCampRankInfo> rankInfos)
		{
			this.CurrDayCount = currDayCount;
			this.CurCampID = curCampID;
			this.NextCampID = nextCampID;
			this.RankInfos = rankInfos;
		}
	}
}
