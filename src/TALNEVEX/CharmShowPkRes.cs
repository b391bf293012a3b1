/*
 * Protobuf reply with an error code, two role ids named roleidl and roleidr, and an unsigned like
 * count.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CharmShowPkRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public ulong roleidl { get; set; }

		[ProtoMember(3)]
		public ulong roleidr { get; set; }

		[ProtoMember(4)]
		public uint likenum { get; set; }
	}
}
