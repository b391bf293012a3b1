/*
 * Reply bundling an ErrorCode, three unsigned counters, a bestcards uint list that is created
 * empty and has no setter, and a bestrole string, as protobuf-net fields 1 to 6.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QueryGuildCardRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint playcount { get; set; }

		[ProtoMember(3)]
		public uint changecount { get; set; }

		[ProtoMember(4)]
		public uint buychangcount { get; set; }

		[ProtoMember(5)]
		public List<uint> bestcards { get; } = new List<uint>();

		[ProtoMember(6)]
		public string bestrole { get; set; }
	}
}
