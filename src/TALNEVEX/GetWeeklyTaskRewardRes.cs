/*
 * A protobuf-net response that carries just an ErrorCode result at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetWeeklyTaskRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
