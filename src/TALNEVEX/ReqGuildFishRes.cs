/*
 * Reply carrying one ErrorCode, named result, in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ReqGuildFishRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
