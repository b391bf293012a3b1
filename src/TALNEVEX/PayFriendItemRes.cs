/*
 * Protobuf reply holding only an ErrorCode ret in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PayFriendItemRes
	{
		[ProtoMember(1)]
		public ErrorCode ret { get; set; }
	}
}
