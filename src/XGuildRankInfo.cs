/*
 * One guild ranking row from GuildInfo: guild level as value, prestige, experience, the guild name
 * with underline format, and the leader's name in name2 using title id 0.
 */
using TALNEVEX;

namespace XMainClient
{
	public class XGuildRankInfo : XBaseRankInfo
	{
		public string formatname2;

		public string name2;

		public uint exp;

		public uint presitge;

		public void ProcessData(GuildInfo guildInfo)
		{
			id = guildInfo.id;
			value = (uint)guildInfo.level;
			presitge = guildInfo.prestige;
			name = guildInfo.name;
			formatname = GetUnderLineName(name);
			name2 = guildInfo.leaderName;
			formatname2 = XTitleDocument.GetTitleWithFormat(0u, guildInfo.leaderName);
			exp = guildInfo.guildExp;
		}
	}
}
