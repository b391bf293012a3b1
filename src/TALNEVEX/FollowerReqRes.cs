/*
 * Protobuf reply with an ErrorCode ret, three follower sub-messages that each stay null when
 * absent, and a master_level number.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerReqRes
	{
		[ProtoMember(1)]
		public ErrorCode ret { get; set; }

		[ProtoMember(2)]
		public FollowerClientBaseInfo baseinfo { get; set; }

		[ProtoMember(3)]
		public FollowerComboClient comboclient { get; set; }

		[ProtoMember(4)]
		public FollowerMonsterClient monsterclient { get; set; }

		[ProtoMember(5)]
		public uint master_level { get; set; }
	}
}
