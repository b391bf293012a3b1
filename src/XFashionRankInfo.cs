/*
 * Fashion ranking row from RankData: title-formatted name, role, rank, power point as value, guild
 * icon and name, and start type.
 */
using TALNEVEX;

namespace XMainClient
{
	public class XFashionRankInfo : XBaseRankInfo
	{
		public override void ProcessData(RankData data)
		{
			name = data.RoleName;
			formatname = XTitleDocument.GetTitleWithFormat(data.titleID, GetUnderLineName(name));
			id = data.RoleId;
			rank = data.Rank;
			value = data.powerpoint;
			guildicon = data.guildicon;
			guildname = data.guildname;
			startType = data.starttype;
		}
	}
}
