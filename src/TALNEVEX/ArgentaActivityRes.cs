/*
 * Protobuf reply holding just errorcode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ArgentaActivityRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
