using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatFindTeamInfoListS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<GroupChatTeamInfo> teamlist { get; } = new List<GroupChatTeamInfo>();
	}
}
