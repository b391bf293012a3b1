/*
 * A protobuf-net response whose only field is the ErrorCode result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildHistoryRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
