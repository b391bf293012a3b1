/*
 * Wraps a nested PlatFriendBaseInfo with unsigned level and maxAbility, a signed profession value
 * and an isOnline flag as protobuf-net fields 1 to 5.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PlatFriendRankInfo2Client
	{
		[ProtoMember(1)]
		public PlatFriendBaseInfo platfriendBaseInfo { get; set; }

		[ProtoMember(2)]
		public uint level { get; set; }

		[ProtoMember(3)]
		public uint maxAbility { get; set; }

		[ProtoMember(4)]
		public int profession { get; set; }

		[ProtoMember(5)]
		public bool isOnline { get; set; }
	}
}
