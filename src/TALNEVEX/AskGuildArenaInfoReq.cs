/*
 * Protobuf message holding only an errorcode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AskGuildArenaInfoReq
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
