/*
 * Protobuf reply holding an error code plus unsigned card and result numbers at tags 1 to 3.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ChangeGuildCardRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint card { get; set; }

		[ProtoMember(3)]
		public uint result { get; set; }
	}
}
