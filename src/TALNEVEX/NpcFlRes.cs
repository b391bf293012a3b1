/*
 * Protobuf reply carrying only an ErrorCode errorcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class NpcFlRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
