/*
 * A protobuf-net response that reports one ErrorCode through errorcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GoldClickRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
