/*
 * Protobuf request whose FollowerReqType op comes with five uint parameters; fields left at zero
 * are not written to the wire.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerReqArg
	{
		[ProtoMember(1)]
		public FollowerReqType op { get; set; }

		[ProtoMember(2)]
		public uint comboid { get; set; }

		[ProtoMember(3)]
		public uint carry_monster_id { get; set; }

		[ProtoMember(4)]
		public uint carry_skill_combo_id { get; set; }

		[ProtoMember(5)]
		public uint master_level { get; set; }

		[ProtoMember(6)]
		public uint talk_id { get; set; }
	}
}
