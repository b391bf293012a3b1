/*
 * Protobuf reply whose only field is an ErrorCode named result, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetDailyTaskRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
