/*
 * Protobuf record of one pet: a ulong uid plus uint petid, level and exp.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PetSingle
	{
		[ProtoMember(1)]
		public ulong uid { get; set; }

		[ProtoMember(2)]
		public uint petid { get; set; }

		[ProtoMember(3)]
		public uint level { get; set; }

		[ProtoMember(4)]
		public uint exp { get; set; }
	}
}
