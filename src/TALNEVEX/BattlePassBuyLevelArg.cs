/*
 * Protobuf request carrying one unsigned level value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattlePassBuyLevelArg
	{
		[ProtoMember(1)]
		public uint level { get; set; }
	}
}
