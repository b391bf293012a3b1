/*
 * A protobuf-net message that wraps a get-only, never-null list of GroupChatPlayerInfo entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatManagerPtc
	{
		[ProtoMember(1)]
		public List<GroupChatPlayerInfo> playerlist { get; } = new List<GroupChatPlayerInfo>();
	}
}
