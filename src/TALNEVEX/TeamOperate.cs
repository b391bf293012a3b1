namespace TALNEVEX
{
	public enum TeamOperate
	{
		TEAM_QUERYCOUNT = 1,
		TEAM_MIRROR_TYPE = 2
	}
}
