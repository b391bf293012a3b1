/*
 * A protobuf-net request that carries two unsigned values, type and count.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GoldClickArg
	{
		[ProtoMember(1)]
		public uint type { get; set; }

		[ProtoMember(2)]
		public uint count { get; set; }
	}
}
