/*
 * Protobuf request carrying one unsigned reward_id at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattlePassTakeRewardArg
	{
		[ProtoMember(1)]
		public uint reward_id { get; set; }
	}
}
