using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// One task record with task and activity ids, type and belong numbers, a title, a count and a
	/// list of ItemBrief entries.
	/// </summary>
	[ProtoContract]
	public class SpactTaskInfo
	{
		[ProtoMember(1)]
		public uint taskid { get; set; }

		[ProtoMember(2)]
		public uint actid { get; set; }

		[ProtoMember(3)]
		public uint type { get; set; }

		[ProtoMember(4)]
		public uint belong { get; set; }

		[ProtoMember(5)]
		public string title { get; set; }

		[ProtoMember(6)]
		public uint cnt { get; set; }

		/// <summary>
		/// Initialized, so it is never null after construction, and received entries are appended
		/// to it.
		/// </summary>
		[ProtoMember(7)]
		public List<ItemBrief> items { get; set; } = new List<ItemBrief>();
	}
}
