/*
 * Reply carrying only an ErrorCode, named error, in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class SeltenorBuyRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
