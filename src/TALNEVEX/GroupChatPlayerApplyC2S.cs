/*
 * A protobuf-net client-to-server request that carries one ulong groupchatID.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatPlayerApplyC2S
	{
		[ProtoMember(1)]
		public ulong groupchatID { get; set; }
	}
}
