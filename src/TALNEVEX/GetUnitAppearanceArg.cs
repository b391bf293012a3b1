/*
 * A protobuf-net request that carries an unsigned type, a ulong roleid and an unsigned mask,
 * tagged 1 to 3.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetUnitAppearanceArg
	{
		[ProtoMember(1)]
		public uint type { get; set; }

		[ProtoMember(2)]
		public ulong roleid { get; set; }

		[ProtoMember(3)]
		public uint mask { get; set; }
	}
}
