/*
 * A protobuf-net response that carries an ErrorCode and a get-only playerlist of
 * GroupChatPlayerInfo, never null and empty by default.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GroupChatGetGroupInfoS2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<GroupChatPlayerInfo> playerlist { get; } = new List<GroupChatPlayerInfo>();
	}
}
