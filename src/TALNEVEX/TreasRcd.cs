/*
 * Record of one entry: a role name, an item id and count, and an isprize flag.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class TreasRcd
	{
		[ProtoMember(1)]
		public string rolename { get; set; }

		[ProtoMember(2)]
		public uint itemid { get; set; }

		[ProtoMember(3)]
		public uint itemcount { get; set; }

		[ProtoMember(4)]
		public bool isprize { get; set; }
	}
}
