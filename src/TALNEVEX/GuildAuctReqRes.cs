/*
 * A protobuf-net response whose single field is an ErrorCode named errorcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GuildAuctReqRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
