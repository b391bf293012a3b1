/*
 * Sky arena ranking row: rank comes from RankData, while role, name, floor, kills and job come
 * from its skycity block, which is skipped when null.
 */
using TALNEVEX;

namespace XMainClient
{
	public class XSkyArenaRankInfo : XBaseRankInfo
	{
		public uint profession;

		public uint kill;

		public uint floor;

		public override void ProcessData(RankData data)
		{
			rank = data.Rank;
			if (data.skycity != null)
			{
				id = data.skycity.roleid;
				name = data.skycity.rolename;
				floor = data.skycity.floor;
				kill = data.skycity.killer;
				profession = data.skycity.job;
			}
		}
	}
}
