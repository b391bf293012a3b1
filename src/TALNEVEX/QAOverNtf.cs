/*
 * Reports unsigned total and correct counts plus an ItemBrief list that is created empty and
 * filled in place as repeated field 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class QAOverNtf
	{
		[ProtoMember(1)]
		public uint total { get; set; }

		[ProtoMember(2)]
		public uint correct { get; set; }

		[ProtoMember(3)]
		public List<ItemBrief> dataList { get; } = new List<ItemBrief>();
	}
}
