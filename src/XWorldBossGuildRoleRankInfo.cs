/*
 * Per-role world boss guild row holding the name, rank, role id and float damage taken from
 * RankData.
 */
using TALNEVEX;

namespace XMainClient
{
	public class XWorldBossGuildRoleRankInfo : XBaseRankInfo
	{
		public float damage;

		public override void ProcessData(RankData data)
		{
			name = data.RoleName;
			rank = data.Rank;
			damage = data.damage;
			id = data.RoleId;
		}
	}
}
