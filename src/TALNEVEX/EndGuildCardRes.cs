/*
 * Protobuf reply with an ErrorCode errorcode and an unsigned result value.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EndGuildCardRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint result { get; set; }
	}
}
