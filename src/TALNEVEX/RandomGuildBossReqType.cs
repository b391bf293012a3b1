/*
 * Two request kinds numbered 1 and 2, so the default 0 matches neither.
 */
namespace TALNEVEX
{
	public enum RandomGuildBossReqType
	{
		RandomGuildBoss_RequestJoin = 1,
		RandomGuildBoss_GetLeftTime = 2
	}
}
