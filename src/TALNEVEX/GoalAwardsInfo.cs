using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GoalAwardsInfo
	{
		[ProtoMember(1)]
		public uint goalAwardsID { get; set; }

		[ProtoMember(2)]
		public uint gottenAwardsIndex { get; set; }
	}
}
