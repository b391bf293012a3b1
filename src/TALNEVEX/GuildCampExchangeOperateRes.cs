/*
 * A protobuf-net response that carries one ErrorCode through result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildCampExchangeOperateRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
