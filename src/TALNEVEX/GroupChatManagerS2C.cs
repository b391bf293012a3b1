/*
 * A protobuf-net server-to-client response that holds a single ErrorCode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatManagerS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
