/*
 * Protobuf reply with an ErrorCode, a getnextweekprize flag and a weekprize number.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetHeroBattleWeekRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public bool getnextweekprize { get; set; }

		[ProtoMember(3)]
		public uint weekprize { get; set; }
	}
}
