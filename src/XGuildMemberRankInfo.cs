/*
 * Guild member contribution ranking: each row takes role, contribution as value, and name from a
 * RoleGuildContribute, with the name formatted using title id 0.
 */
namespace XMainClient
{
	public class XGuildMemberRankInfo : XBaseRankInfo
	{
		public void ProcessData(TALNEVEX.RoleGuildContribute info)
		{
			id = info.roleId;
			value = (uint)info.contribute;
			name = info.RoleName;
			formatname = XTitleDocument.GetTitleWithFormat(0u, info.RoleName);
		}
	}

	public class XGuildMemberRankList : XBaseRankList
	{
		public XGuildMemberRankList()
		{
		}

		public override XBaseRankInfo CreateNewInfo()
		{
			return new XGuildMemberRankInfo();
		}
	}
}
