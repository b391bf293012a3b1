/*
 * A protobuf-net request that carries a single ulong guildid at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildBriefArg
	{
		[ProtoMember(1)]
		public ulong guildid { get; set; }
	}
}
