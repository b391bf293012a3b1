/*
 * Protobuf record of a buff id, level and type, all uint, plus a bool active flag.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemStunt
	{
		[ProtoMember(1)]
		public uint buffID { get; set; }

		[ProtoMember(2)]
		public uint buffLevel { get; set; }

		[ProtoMember(3)]
		public uint type { get; set; }

		[ProtoMember(4)]
		public bool active { get; set; }
	}
}
