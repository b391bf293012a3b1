/*
 * Protobuf reply giving an ErrorCode result plus fish_level and experiences counters.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GardenFishInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }

		[ProtoMember(2)]
		public uint fish_level { get; set; }

		[ProtoMember(3)]
		public uint experiences { get; set; }
	}
}
