/*
 * Protobuf reply holding a single ErrorCode result as field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class HoldWeddingRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
