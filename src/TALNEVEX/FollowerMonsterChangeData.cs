/*
 * Protobuf message pairing a roleid with the enemy id and star of its carried monster.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class FollowerMonsterChangeData
	{
		[ProtoMember(1)]
		public ulong roleid { get; set; }

		[ProtoMember(2)]
		public uint carrymonster_enemyid { get; set; }

		[ProtoMember(3)]
		public uint carrymonster_star { get; set; }
	}
}
