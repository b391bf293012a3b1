/*
 * Protobuf record of a ulong roleId, a string name, and uint time, lvl and profession, tagged 1 to
 * 5 in that order.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class InheritData
	{
		[ProtoMember(1)]
		public ulong roleId { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }

		[ProtoMember(3)]
		public uint time { get; set; }

		[ProtoMember(4)]
		public uint lvl { get; set; }

		[ProtoMember(5)]
		public uint profession { get; set; }
	}
}
