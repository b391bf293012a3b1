using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	/// <summary>
	/// The role's own pet record: the pets it owns and the pet and family skill it carries.
	/// </summary>
	[ProtoContract]
	public class FollowerRoleData
	{
		[ProtoMember(1)]
		public List<FollowerMonsterPB> monster { get; } = new List<FollowerMonsterPB>();

		[ProtoMember(2)]
		public uint carry_monster { get; set; }

		[ProtoMember(3)]
		public uint carry_monster_star { get; set; }

		[ProtoMember(4)]
		public uint carry_combo_skill { get; set; }

		[ProtoMember(5)]
		public uint carry_combo_star { get; set; }
	}
}
