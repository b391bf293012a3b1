/*
 * A protobuf-net response whose single field is the ErrorCode result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetWeeklyTaskInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
