/*
 * Protobuf notice carrying one unsigned time value at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class CountDownNtf
	{
		[ProtoMember(1)]
		public uint time { get; set; }
	}
}
