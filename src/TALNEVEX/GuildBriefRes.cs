/*
 * A protobuf-net response that holds only an ErrorCode result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildBriefRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
