/*
 * A protobuf-net message that carries one ulong groupchatID at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatQuitPtc
	{
		[ProtoMember(1)]
		public ulong groupchatID { get; set; }
	}
}
