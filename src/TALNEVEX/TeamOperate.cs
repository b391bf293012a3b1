namespace TALNEVEX
{
	public enum TeamOperate
	{
		TEAM_LEAVE,
		TEAM_MEMBER_TYPE,
		TEAM_MIRROR_TYPE,
		TEAM_QUERYCOUNT
	}
}
