/*
 * A protobuf-net request that carries one unsigned goalAwardsID at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GoalAwardsGetAwards_C2M
	{
		[ProtoMember(1)]
		public uint goalAwardsID { get; set; }
	}
}
