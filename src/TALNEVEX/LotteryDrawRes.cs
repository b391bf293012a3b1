/*
 * Protobuf reply holding only an ErrorCode errorcode in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class LotteryDrawRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
