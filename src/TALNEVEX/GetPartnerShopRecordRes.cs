/*
 * A protobuf-net response that holds one ErrorCode, exposed as result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetPartnerShopRecordRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
