/*
 * A protobuf-net record that holds one unsigned millisecond value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class HeroBattleOverTimeData
	{
		[ProtoMember(1)]
		public uint millisecond { get; set; }
	}
}
