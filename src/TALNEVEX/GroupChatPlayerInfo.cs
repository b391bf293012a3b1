/*
 * A protobuf-net record that holds only a ulong roleid at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatPlayerInfo
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }
	}
}
