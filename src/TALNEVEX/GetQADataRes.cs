/*
 * A protobuf-net response that carries a single ErrorCode result at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetQADataRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
