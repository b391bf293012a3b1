/*
 * Result message with two name strings, unsigned guild_rank and guild_role_rank values, and four
 * ItemBrief reward lists that have no setters; the lists use field numbers 4, 6, 7 and 8, with
 * killer_name placed at 5 between them.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class RandomBossSceneResult
	{
		[ProtoMember(1)]
		public string killguild_name { get; set; }

		[ProtoMember(2)]
		public uint guild_rank { get; set; }

		[ProtoMember(3)]
		public uint guild_role_rank { get; set; }

		/// <summary>
		/// Each reward list starts empty, so a group with no items adds nothing to the encoded
		/// message.
		/// </summary>
		[ProtoMember(4)]
		public List<ItemBrief> guild_reward { get; } = new List<ItemBrief>();

		[ProtoMember(5)]
		public string killer_name { get; set; }

		[ProtoMember(6)]
		public List<ItemBrief> participant_reward { get; } = new List<ItemBrief>();

		[ProtoMember(7)]
		public List<ItemBrief> killteam_reward { get; } = new List<ItemBrief>();

		[ProtoMember(8)]
		public List<ItemBrief> killer_reward { get; } = new List<ItemBrief>();
	}
}
