/*
 * A protobuf-net response whose single field is the ErrorCode result, tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetPlatShareAwardRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
