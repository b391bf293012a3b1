/*
 * Protobuf reply whose only field is an ErrorCode error.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EnterBattleReadySceneRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
