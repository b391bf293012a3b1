/*
 * Protobuf message with one uint time value in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class HorseCountDownTime
	{
		[ProtoMember(1)]
		public uint time { get; set; }
	}
}
