/*
 * A protobuf-net response that reports one ErrorCode as result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetWeddingInviteInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
