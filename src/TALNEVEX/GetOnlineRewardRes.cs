/*
 * A protobuf-net response that holds only an ErrorCode, written on the wire as field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetOnlineRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
