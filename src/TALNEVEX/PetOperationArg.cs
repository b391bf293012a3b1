/*
 * Protobuf request pairing a PetOP type with a ulong uid.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PetOperationArg
	{
		[ProtoMember(1)]
		public PetOP type { get; set; }

		[ProtoMember(2)]
		public ulong uid { get; set; }
	}
}
