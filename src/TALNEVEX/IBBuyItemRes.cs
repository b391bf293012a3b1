/*
 * Protobuf message holding one ErrorCode, errorcode, as field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class IBBuyItemRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
