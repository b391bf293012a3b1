/*
 * Protobuf message with one unsigned time value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BMReadyTime
	{
		[ProtoMember(1)]
		public uint time { get; set; }
	}
}
