/*
 * Protobuf reply holding one ErrorCode errorcode in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MechaOperationRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
