/*
 * A protobuf-net server-to-client response that carries one ErrorCode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatPlayerIssueInfoS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
