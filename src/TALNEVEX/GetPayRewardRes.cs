/*
 * A protobuf-net response that carries only an ErrorCode, named errorcode, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetPayRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
