/*
 * A protobuf-net response that carries just an ErrorCode result under tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetPartnerLivenessRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
