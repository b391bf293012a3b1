/*
 * A protobuf-net response that reports a single ErrorCode through the result property.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetPartnerInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
