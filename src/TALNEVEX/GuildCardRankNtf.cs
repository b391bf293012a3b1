/*
 * A protobuf-net notification that carries an unsigned type plus separate get-only name and point
 * lists.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildCardRankNtf
	{
		[ProtoMember(1)]
		public uint type { get; set; }

		/// <summary>
		/// Name and point are encoded independently, and nothing in this type keeps their lengths
		/// equal.
		/// </summary>
		[ProtoMember(2)]
		public List<string> name { get; } = new List<string>();

		[ProtoMember(3)]
		public List<uint> point { get; } = new List<uint>();
	}
}
