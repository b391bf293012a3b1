/*
 * Duel PvP ranking row from RankData; division id and points come from the duelpvp block and stay
 * unchanged when it is null.
 */
using TALNEVEX;

namespace XMainClient
{
	public class XDuelPVPRankInfo : XBaseRankInfo
	{
		public uint profession;

		public uint duelID;

		public override void ProcessData(RankData data)
		{
			rank = data.Rank;
			id = data.RoleId;
			name = data.RoleName;
			profession = data.profession;
			if (data.duelpvp != null)
			{
				duelID = data.duelpvp.divisionid;
				value = data.duelpvp.point;
			}
		}
	}
}
