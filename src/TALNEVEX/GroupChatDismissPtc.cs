/*
 * A protobuf-net message that carries two ulong ids, groupchatID and roleid.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatDismissPtc
	{
		[ProtoMember(1)]
		public ulong groupchatID { get; set; }

		[ProtoMember(2)]
		public ulong roleid { get; set; }
	}
}
