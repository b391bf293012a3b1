/*
 * A protobuf-net server-to-client response that holds one ErrorCode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatLeaderIssueInfoS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
