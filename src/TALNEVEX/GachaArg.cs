/*
 * Protobuf request combining a GachaQueryType query_type with a numeric type.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GachaArg
	{
		[ProtoMember(1)]
		public GachaQueryType query_type { get; set; }

		[ProtoMember(2)]
		public uint type { get; set; }
	}
}
