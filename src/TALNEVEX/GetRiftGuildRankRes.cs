/*
 * A protobuf-net response whose only field is an ErrorCode named error.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetRiftGuildRankRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
