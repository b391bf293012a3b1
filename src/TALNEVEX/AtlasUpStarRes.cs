/*
 * Protobuf reply with errorcode at tag 1 and the unsigned star at tag 2.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AtlasUpStarRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
		[ProtoMember(2)]
		public uint star { get; set; }
	}
}
