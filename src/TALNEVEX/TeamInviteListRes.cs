using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TeamInviteListRes
	{
		[ProtoMember(1)]
		public ErrorCode ret { get; set; }

		// The roles to invite, one list for each tab of the invite screen.
		[ProtoMember(2)]
		public List<TeamInvRoleInfoNew> recommend { get; } = new List<TeamInvRoleInfoNew>();

		[ProtoMember(3)]
		public List<TeamInvRoleInfoNew> friend { get; } = new List<TeamInvRoleInfoNew>();

		[ProtoMember(4)]
		public List<TeamInvRoleInfoNew> guild { get; } = new List<TeamInvRoleInfoNew>();
	}
}
