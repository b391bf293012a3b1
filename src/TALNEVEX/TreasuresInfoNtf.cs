/*
 * Same shape as TreasuresInfo with a resttime and an isrefresh flag added; reward is get-only, and
 * read entries are appended.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TreasuresInfoNtf
	{
		[ProtoMember(1)]
		public uint count { get; set; }

		[ProtoMember(2)]
		public uint resttime { get; set; }

		[ProtoMember(3)]
		public List<TreasuresLines> reward { get; } = new List<TreasuresLines>();

		[ProtoMember(4)]
		public bool isrefresh { get; set; }
	}
}
