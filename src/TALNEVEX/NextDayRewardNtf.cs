/*
 * Protobuf message pairing a uint state with a uint timeleft.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NextDayRewardNtf
	{
		[ProtoMember(1)]
		public uint state { get; set; }

		[ProtoMember(2)]
		public uint timeleft { get; set; }
	}
}
