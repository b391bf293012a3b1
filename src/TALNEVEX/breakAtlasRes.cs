/*
 * Protobuf reply whose only field is an error code, tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class breakAtlasRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
