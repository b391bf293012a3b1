/*
 * Reply with an ErrorCode plus two lists that have no setters, ulong roleid and string name,
 * serialized as repeated fields 2 and 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RandomFriendWaitListRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public List<ulong> roleid { get; } = new List<ulong>();

		[ProtoMember(3)]
		public List<string> name { get; } = new List<string>();
	}
}
