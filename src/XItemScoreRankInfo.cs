/*
 * Item score ranking row from RankData: role, rank, profession, title-formatted name, and item
 * score as value.
 */
using TALNEVEX;

namespace XMainClient
{
	public class XItemScoreRankInfo : XBaseRankInfo
	{
		public uint profession;

		public override void ProcessData(RankData data)
		{
			rank = data.Rank;
			id = data.RoleId;
			name = data.RoleName;
			profession = data.profession;
			formatname = XTitleDocument.GetTitleWithFormat(data.titleID, GetUnderLineName(name));
			value = data.itemscore;
		}
	}
}
