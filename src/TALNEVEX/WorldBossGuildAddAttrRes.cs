/*
 * Protobuf reply with a single error code at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class WorldBossGuildAddAttrRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
