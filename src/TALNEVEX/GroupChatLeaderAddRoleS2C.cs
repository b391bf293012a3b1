/*
 * A protobuf-net server-to-client response whose only field is an ErrorCode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatLeaderAddRoleS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
