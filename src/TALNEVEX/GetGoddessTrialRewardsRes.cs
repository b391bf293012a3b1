using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetGoddessTrialRewardsRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public int canGetTimes { get; set; }
	}
}
