/*
 * Protobuf message carrying one unsigned level value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BattlePassRankData
	{
		[ProtoMember(1)]
		public uint level { get; set; }
	}
}
