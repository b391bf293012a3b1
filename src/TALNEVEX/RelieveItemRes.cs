/*
 * Reply carrying only an ErrorCode in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RelieveItemRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
