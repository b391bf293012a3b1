using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// Roll reply with a result code, an ItemBrief list, and luck, total_count and luck_index
	/// values.
	/// </summary>
	[ProtoContract]
	public class StarDragonRollRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }

		/// <summary>
		/// Get-only, so entries that are read in are appended to this same list instance.
		/// </summary>
		[ProtoMember(2)]
		public List<ItemBrief> items { get; } = new List<ItemBrief>();

		[ProtoMember(3)]
		public uint luck { get; set; }

		[ProtoMember(4)]
		public uint total_count { get; set; }

		[ProtoMember(5)]
		public uint luck_index { get; set; }
	}
}
