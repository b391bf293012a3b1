/*
 * Protobuf reply with an ErrorCode and two get-only, never-null lists, GachaTypeInfo entries and
 * ItemBrief rewards, both appended to during deserialization.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GachaRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public List<GachaTypeInfo> gachainfo { get; } = new List<GachaTypeInfo>();

		[ProtoMember(3)]
		public List<ItemBrief> rewards { get; } = new List<ItemBrief>();
	}
}
