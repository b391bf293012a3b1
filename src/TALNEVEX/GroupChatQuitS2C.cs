/*
 * A protobuf-net server-to-client response that holds only an ErrorCode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatQuitS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
