/*
 * Protobuf record pairing a uint goodsid with a uint count.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class IBShopHasBuy
	{
		[ProtoMember(1)]
		public uint goodsid { get; set; }

		[ProtoMember(2)]
		public uint count { get; set; }
	}
}
