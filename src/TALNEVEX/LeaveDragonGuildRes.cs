/*
 * Protobuf reply carrying only an ErrorCode result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class LeaveDragonGuildRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
