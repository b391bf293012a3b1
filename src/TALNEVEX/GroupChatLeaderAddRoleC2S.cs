/*
 * A protobuf-net client-to-server request that carries a single ulong roleid.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatLeaderAddRoleC2S
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }
	}
}
