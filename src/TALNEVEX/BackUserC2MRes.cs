/*
 * Protobuf reply whose only member is errorcode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class BackUserC2MRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
