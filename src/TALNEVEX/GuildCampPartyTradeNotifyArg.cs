/*
 * A protobuf-net message that carries a GuildCampPartyTradeType and an unsigned lauch_count.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildCampPartyTradeNotifyArg
	{
		[ProtoMember(1)]
		public GuildCampPartyTradeType notify_type { get; set; }

		[ProtoMember(2)]
		public uint lauch_count { get; set; }
	}
}
