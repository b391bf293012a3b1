/*
 * A protobuf-net notification that carries a get-only list of unsigned bestcards, a bestrole
 * string and two unsigned values, match_type and type.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildBestCardsNtf
	{
		/// <summary>
		/// This list is never null; decoding adds to it, so reusing an instance keeps earlier
		/// entries.
		/// </summary>
		[ProtoMember(1)]
		public List<uint> bestcards { get; } = new List<uint>();

		[ProtoMember(2)]
		public string bestrole { get; set; }

		[ProtoMember(3)]
		public uint match_type { get; set; }

		[ProtoMember(4)]
		public uint type { get; set; }
	}
}
