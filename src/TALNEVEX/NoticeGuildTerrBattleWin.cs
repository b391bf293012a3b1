/*
 * Protobuf message pairing a uint id with a ulong guildid.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NoticeGuildTerrBattleWin
	{
		[ProtoMember(1)]
		public uint id { get; set; }

		[ProtoMember(2)]
		public ulong guildid { get; set; }
	}
}
