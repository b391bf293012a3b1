/*
 * A protobuf-net response that carries an ErrorCode plus an unsigned gottenAwardsIndex.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GoalAwardsGetAwards_M2C
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }

		[ProtoMember(2)]
		public uint gottenAwardsIndex { get; set; }
	}
}
