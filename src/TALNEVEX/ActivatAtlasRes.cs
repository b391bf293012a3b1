/*
 * Protobuf reply whose sole member is errorcode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ActivatAtlasRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
