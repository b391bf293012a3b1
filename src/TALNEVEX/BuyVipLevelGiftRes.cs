/*
 * Protobuf reply whose only field is an ErrorCode errcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BuyVipLevelGiftRes
	{
		[ProtoMember(1)]
		public ErrorCode errcode { get; set; }
	}
}
