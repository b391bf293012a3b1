/*
 * Protobuf snapshot of follower state: a carried monster and combo skill, a star total, and four
 * repeated lists of ids, stars, levels and attributes.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerClientBaseInfo
	{
		[ProtoMember(1)]
		public uint carry_monster { get; set; }

		[ProtoMember(2)]
		public uint carry_combo_skill { get; set; }

		[ProtoMember(3)]
		public uint allstarcount { get; set; }

		/// <summary>
		/// Each repeated field is get-only and filled in place during deserialization, so it is
		/// never null.
		/// </summary>
		[ProtoMember(4)]
		public List<uint> all_combo_id { get; } = new List<uint>();

		[ProtoMember(5)]
		public List<uint> all_combo_star { get; } = new List<uint>();

		[ProtoMember(6)]
		public List<uint> master_item_give_level { get; } = new List<uint>();

		[ProtoMember(7)]
		public List<FollowerMonsterAttr> allattr { get; } = new List<FollowerMonsterAttr>();
	}
}
