/*
 * A protobuf-net client-to-server request that carries one ulong roleid.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatLeaderReviewC2S
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }
	}
}
