/*
 * A protobuf-net server-to-client response that carries only an ErrorCode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatLeaderReviewS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
