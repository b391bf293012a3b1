/*
 * Protobuf request carrying one unsigned task_id at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattlePassTakeTaskRewardArg
	{
		[ProtoMember(1)]
		public uint task_id { get; set; }
	}
}
