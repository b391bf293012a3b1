/*
 * Qualifying ranking row from RankData: underlined name, role, rank, profession, pk points as
 * rankScore, and join count taken from pkextradata when it is present.
 */
using TALNEVEX;

namespace XMainClient
{
	public class XQualifyingRankInfo : XBaseRankInfo
	{
		public uint rankScore;

		public uint profession;

		public uint totalNum;

		public override void ProcessData(RankData data)
		{
			name = data.RoleName;
			formatname = GetUnderLineName(name);
			id = data.RoleId;
			rank = data.Rank;
			profession = data.profession;
			rankScore = data.pkpoint;
			if (data.pkextradata != null)
			{
				totalNum = data.pkextradata.joincount;
			}
		}
	}
}
