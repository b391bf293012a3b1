/*
 * A protobuf-net response that carries an ErrorCode, a list of GuildSchoolHallRankUnit entries and
 * four unsigned weekly guild counters, tagged 1 to 6.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildSchoolHallGetRankList_M2C
	{
		[ProtoMember(1)]
		public ErrorCode ec { get; set; }

		/// <summary>
		/// The list is get-only and created up front, so it is never null and decoding adds to it.
		/// </summary>
		[ProtoMember(2)]
		public List<GuildSchoolHallRankUnit> unranklist { get; } = new List<GuildSchoolHallRankUnit>();

		/// <summary>
		/// These four counters are unsigned and default to zero, and zero is left out on the wire.
		/// </summary>
		[ProtoMember(3)]
		public uint guildweeklyhallpoint { get; set; }

		[ProtoMember(4)]
		public uint guildweeklyschoolpoint { get; set; }

		[ProtoMember(5)]
		public uint guildweeklyhuntingcount { get; set; }

		[ProtoMember(6)]
		public uint guildweeklydonatecount { get; set; }
	}
}
