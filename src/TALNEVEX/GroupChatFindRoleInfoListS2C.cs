using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatFindRoleInfoListS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<GroupChatPlayerInfo> rolelist { get; } = new List<GroupChatPlayerInfo>();
	}
}
