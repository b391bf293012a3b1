/*
 * Protobuf summary of one role, an id with two strings and three numeric stats, used as the
 * element type of FriendApplyList.applylist.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class Friend2Client
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }

		[ProtoMember(3)]
		public string guildname { get; set; }

		[ProtoMember(4)]
		public uint powerpoint { get; set; }

		[ProtoMember(5)]
		public uint level { get; set; }

		[ProtoMember(6)]
		public uint profession { get; set; }
	}
}
