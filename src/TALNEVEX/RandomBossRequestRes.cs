/*
 * Reply with an ErrorCode, three lists of RandomBossInfo, RandombossInviteInfo and
 * RandombossTeamInfo that have no setters and start empty, and one settable RandombossTeamInfo
 * self that stays null until assigned.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RandomBossRequestRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<RandomBossInfo> bossinfos { get; } = new List<RandomBossInfo>();

		[ProtoMember(3)]
		public List<RandombossInviteInfo> invitelist { get; } = new List<RandombossInviteInfo>();

		[ProtoMember(4)]
		public RandombossTeamInfo self { get; set; }

		[ProtoMember(5)]
		public List<RandombossTeamInfo> teams { get; } = new List<RandombossTeamInfo>();
	}
}
