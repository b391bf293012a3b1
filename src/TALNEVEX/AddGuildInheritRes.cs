/*
 * Protobuf reply whose only field is errorcode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AddGuildInheritRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
