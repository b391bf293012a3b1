/*
 * Protobuf reply whose only field is an ErrorCode named errorcode, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetDragonGuildTaskInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
