/*
 * Protobuf reply carrying a single ErrorCode named error.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MarriageRelationOpRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
