/*
 * Protobuf-net message of a ulong uid, signed pos_x, pos_y and pos_z integers, a signed face value
 * and a bTransfer flag, in fields 1 to 6.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class Position
	{
		[ProtoMember(1)]
		public ulong uid { get; set; }

		[ProtoMember(2)]
		public int pos_x { get; set; }

		[ProtoMember(3)]
		public int pos_y { get; set; }

		[ProtoMember(4)]
		public int pos_z { get; set; }

		[ProtoMember(5)]
		public int face { get; set; }

		[ProtoMember(6)]
		public bool bTransfer { get; set; }
	}
}
