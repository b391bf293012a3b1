/*
 * A protobuf-net response whose only field is the ErrorCode error.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetSweepTowerRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
