/*
 * Reply holding only an ErrorCode, sent as protobuf field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class UseCutPageRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }
	}
}
