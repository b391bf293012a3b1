/*
 * A protobuf-net response that holds a single ErrorCode named error.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetTowerFirstPassRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
