/*
 * Protobuf request holding a getter-only list of role ids and a FriendOpType op.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DoAddFriendArg
	{
		[ProtoMember(1)]
		public List<ulong> roleid { get; } = new List<ulong>();

		[ProtoMember(2)]
		public FriendOpType op { get; set; }
	}
}
