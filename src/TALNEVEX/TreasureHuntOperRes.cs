/*
 * Reply with an error code, one item id and count, and repeated id and isprize lists.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TreasureHuntOperRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public uint itemid { get; set; }

		[ProtoMember(3)]
		public uint itemcount { get; set; }

		/// <summary>
		/// Get-only, and nothing here ties its length to that of isprize.
		/// </summary>
		[ProtoMember(4)]
		public List<uint> id { get; } = new List<uint>();

		[ProtoMember(5)]
		public List<bool> isprize { get; } = new List<bool>();
	}
}
