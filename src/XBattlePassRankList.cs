/*
 * Ranks battle pass entries: the list tags itself XBattlepassRank and makes XBattlePassRankInfo
 * rows, which copy role, rank and profession from RankData.
 */
using TALNEVEX;

namespace XMainClient
{
	public class XBattlePassRankList : XBaseRankList
	{
		public XBattlePassRankList()
		{
			type = XRankType.XBattlepassRank;
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XBattlePassRankInfo();
		}
	}

	public class XBattlePassRankInfo : XBaseRankInfo
	{
		public uint level;

		public uint profession;

		public override void ProcessData(RankData data)
		{
			name = data.RoleName;
			id = data.RoleId;
			rank = data.Rank;
			profession = data.profession;
			// When the row has no battle_pass block, level keeps its prior value, which is 0 on a
			// new row.
			if (data.battle_pass != null)
			{
				level = data.battle_pass.level;
			}
		}
	}
}
