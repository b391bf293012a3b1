using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GoalAwardsGetList_M2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<GoalAwardsInfo> goalinfo { get; } = new List<GoalAwardsInfo>();
	}
}
