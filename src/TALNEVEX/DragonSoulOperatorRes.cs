/*
 * Protobuf reply with an ErrorCode and a nested DragonSoulInfo.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class DragonSoulOperatorRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public DragonSoulInfo info { get; set; }
	}
}
