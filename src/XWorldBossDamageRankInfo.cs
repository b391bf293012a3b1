/*
 * World boss damage row from RankData: title-formatted name, role, rank, profession, and damage
 * kept in a float field rather than in value.
 */
using TALNEVEX;

namespace XMainClient
{
	public class XWorldBossDamageRankInfo : XBaseRankInfo
	{
		public float damage;

		public uint profession;

		public override void ProcessData(RankData data)
		{
			name = data.RoleName;
			formatname = XTitleDocument.GetTitleWithFormat(data.titleID, data.RoleName);
			id = data.RoleId;
			rank = data.Rank;
			damage = data.damage;
			profession = data.profession;
		}
	}
}
