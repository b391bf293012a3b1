/*
 * Reply holding only an ErrorCode, sent as protobuf field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class UseSupplementRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
