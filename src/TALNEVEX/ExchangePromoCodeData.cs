/*
 * Protobuf payload pairing an ErrorCode with a numeric productId.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ExchangePromoCodeData
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public uint productId { get; set; }
	}
}
