/*
 * Protobuf payload of two reward flags; a flag left false is omitted on the wire.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FirstPassRewardNtfData
	{
		[ProtoMember(1)]
		public bool hasCommendReward { get; set; }

		[ProtoMember(2)]
		public bool hasFirstPassReward { get; set; }
	}
}
