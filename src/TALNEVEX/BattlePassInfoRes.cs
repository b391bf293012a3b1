/*
 * Protobuf reply with battle pass state: error code, exp, start and end times, week, season,
 * level, pass type and a list of reward ids.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattlePassInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode error_code { get; set; }

		[ProtoMember(2)]
		public uint exp { get; set; }

		[ProtoMember(3)]
		public uint start_time { get; set; }

		[ProtoMember(4)]
		public uint end_time { get; set; }

		[ProtoMember(5)]
		public uint week { get; set; }

		[ProtoMember(6)]
		public uint season_id { get; set; }

		[ProtoMember(7)]
		public uint level { get; set; }

		[ProtoMember(8)]
		public BattlePassType battle_pass_type { get; set; }

		/// <summary>
		/// Starts as an empty list rather than null. The setter lets a caller replace it wholesale.
		/// </summary>
		[ProtoMember(9)]
		public List<uint> reward_list { get; set; } = new List<uint>();
	}
}
