/*
 * A protobuf-net response that holds only an ErrorCode named errorcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildCheckinRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
