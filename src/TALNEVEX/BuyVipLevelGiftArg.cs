/*
 * Protobuf request carrying one unsigned vipLevel at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BuyVipLevelGiftArg
	{
		[ProtoMember(1)]
		public uint vipLevel { get; set; }
	}
}
