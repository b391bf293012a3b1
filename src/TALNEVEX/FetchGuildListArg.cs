/*
 * Protobuf request whose reason is a FETCH_GUILD_REASON, sent on the wire as its integer value.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FetchGuildListArg
	{
		[ProtoMember(1)]
		public FETCH_GUILD_REASON reason { get; set; }
	}
}
