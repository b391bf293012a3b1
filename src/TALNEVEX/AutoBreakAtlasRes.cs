/*
 * Protobuf reply containing only errorcode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AutoBreakAtlasRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
