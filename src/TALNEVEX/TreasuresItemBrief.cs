/*
 * Item entry with an id and a used counter, in fields 1 and 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TreasuresItemBrief
	{
		[ProtoMember(1)]
		public uint id { get; set; }

		[ProtoMember(2)]
		public uint used { get; set; }
	}
}
