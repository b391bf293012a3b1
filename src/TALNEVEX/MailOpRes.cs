/*
 * Protobuf reply whose only field is an ErrorCode errorcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class MailOpRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
