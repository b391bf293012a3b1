/*
 * Five role states numbered 1 to 5, so the default 0 matches none of them.
 */
namespace TALNEVEX
{
	public enum TeamInvRoleState
	{
		TIRS_NORMAL = 1,
		TIRS_IN_MY_TEAM = 2,
		TIRS_IN_OTHER_TEAM = 3,
		TIRS_IN_BATTLE = 4,
		TIRS_LOGOUT = 5
	}
}
