/*
 * Protobuf entry pairing a FollowerMonsterPB with a percent, which as a double is written in fixed
 * 64-bit form.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerMonsterClient
	{
		[ProtoMember(1)]
		public FollowerMonsterPB monster { get; set; }

		[ProtoMember(2)]
		public double percent { get; set; }
	}
}
