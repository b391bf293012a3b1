/*
 * A protobuf-net client-to-server request that carries a ulong groupchatID.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatQuitC2S
	{
		[ProtoMember(1)]
		public ulong groupchatID { get; set; }
	}
}
