/*
 * Protobuf notice carrying one unsigned count, leftTimes, under tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class WorldChannelLeftTimesNtf
	{
		[ProtoMember(1)]
		public uint leftTimes { get; set; }
	}
}
