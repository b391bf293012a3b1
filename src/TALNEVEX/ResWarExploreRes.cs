/*
 * Reply carrying only an ErrorCode in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ResWarExploreRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
