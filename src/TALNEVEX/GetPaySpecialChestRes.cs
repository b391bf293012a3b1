/*
 * A protobuf-net response that reports one ErrorCode through result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetPaySpecialChestRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
