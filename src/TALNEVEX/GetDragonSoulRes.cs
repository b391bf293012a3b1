/*
 * Protobuf reply with an ErrorCode and a DragonSoulRecord sub-message, null when absent.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetDragonSoulRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }

		[ProtoMember(2)]
		public DragonSoulRecord record { get; set; }
	}
}
