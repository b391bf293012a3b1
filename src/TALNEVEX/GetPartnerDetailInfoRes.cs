/*
 * A protobuf-net response whose only field is an ErrorCode named result, tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetPartnerDetailInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
