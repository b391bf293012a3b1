/*
 * Protobuf reply carrying one ErrorCode errorcode in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemBuffOpRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
