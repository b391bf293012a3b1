/*
 * Nested rank record with unsigned passTime and riftFloor, protobuf-net fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RiftRankData
	{
		[ProtoMember(1)]
		public uint passTime { get; set; }

		[ProtoMember(2)]
		public uint riftFloor { get; set; }
	}
}
