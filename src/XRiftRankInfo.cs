/*
 * Rift ranking row from RankData; pass time and floor come from riftRankData and keep their prior
 * values when it is null.
 */
namespace XMainClient
{
	public class XRiftRankInfo : XBaseRankInfo
	{
		public uint passtime;

		public uint floor;

		public override void ProcessData(TALNEVEX.RankData data)
		{
			name = data.RoleName;
			id = data.RoleId;
			formatname = GetUnderLineName(name);
			rank = data.Rank;
			if (data.riftRankData != null)
			{
				passtime = data.riftRankData.passTime;
				floor = data.riftRankData.riftFloor;
			}
		}
	}
}
