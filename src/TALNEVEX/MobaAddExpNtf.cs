/*
 * Protobuf message pairing a double addexp with a uint posxz.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MobaAddExpNtf
	{
		[ProtoMember(1)]
		public double addexp { get; set; }

		[ProtoMember(2)]
		public uint posxz { get; set; }
	}
}
