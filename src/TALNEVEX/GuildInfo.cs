/*
 * A protobuf-net record with a ulong id, unsigned level, prestige and guildExp, and name and
 * leaderName strings, tagged 1 to 6.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildInfo
	{
		[ProtoMember(1)]
		public ulong id { get; set; }

		[ProtoMember(2)]
		public uint level { get; set; }

		[ProtoMember(3)]
		public uint prestige { get; set; }

		/// <summary>
		/// String fields stay null when they are absent from the decoded message.
		/// </summary>
		[ProtoMember(4)]
		public string name { get; set; }

		[ProtoMember(5)]
		public string leaderName { get; set; }

		[ProtoMember(6)]
		public uint guildExp { get; set; }
	}
}
