/*
 * Protobuf reply whose only field is an ErrorCode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattlePassTakeTaskRewardRes
	{
		[ProtoMember(1)]
		public ErrorCode error_code { get; set; }
	}
}
