/*
 * A protobuf-net server-to-client response with a single ErrorCode field.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatFindTeamInfoListS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
