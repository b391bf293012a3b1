/*
 * Protobuf reply holding one error code, result, under tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class WeddingOperatorRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
