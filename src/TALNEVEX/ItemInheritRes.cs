/*
 * Protobuf reply holding one ErrorCode errorCode in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemInheritRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }
	}
}
