/*
 * A protobuf-net response that reports a single ErrorCode through result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildFatigueRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
