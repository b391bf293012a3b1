/*
 * Protobuf appearance message made of a fashion id list, a pet id, a ride flag and a sprite id.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CharmShowOutLook
	{
		/// <summary>
		/// The list is getter-only, so deserialization appends into this instance.
		/// </summary>
		[ProtoMember(1)]
		public List<uint> fashion { get; } = new List<uint>();

		[ProtoMember(2)]
		public ulong petid { get; set; }

		[ProtoMember(3)]
		public bool ride { get; set; }

		[ProtoMember(4)]
		public ulong spriteid { get; set; }
	}
}
