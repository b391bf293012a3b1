/*
 * A protobuf-net request that carries a single unsigned type value.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GoalAwardsGetList_C2M
	{
		[ProtoMember(1)]
		public uint type { get; set; }
	}
}
