using System;
using TALNEVEX;

namespace TALNEVEX
{
	[Serializable]
	public enum RandomBossReqType
	{
		RandomBoss_FetchInfo =
#if ERROR_CHECK
			1,
#else
		1,
#endif
RandomBoss_TeamInvite,
		RandomBoss_TeamArgeeInvite,
		RandomBoss_TeamInviteListInfo,
		RandomBoss_TeamLeaveTeamReq,
		RandomBoss_TeamKickTeam,
		RandomBoss_TeamFetchSelfTeam,
		RandomBoss_TeamApply,
		RandomBoss_TeamIgnoreAll,
		RandomBoss_TeamCannotbeInvited,
		RandomBoss_TeamChangeLeader,
		RandomBoss_TeamFetchTeamList
	}
}
