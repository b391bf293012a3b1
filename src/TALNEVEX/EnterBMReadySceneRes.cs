/*
 * Protobuf reply with an ErrorCode error and an unsigned group value.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class EnterBMReadySceneRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public uint group { get; set; }
	}
}
