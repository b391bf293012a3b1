/*
 * A protobuf-net response that reports one ErrorCode through errorcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetSpWeekLoginRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
