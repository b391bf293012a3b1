/*
 * Protobuf reply whose sole field is an ErrorCode errcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class PayNotifyRes
	{
		[ProtoMember(1)]
		public ErrorCode errcode { get; set; }
	}
}
