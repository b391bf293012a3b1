/*
 * Protobuf reply holding one error code, named error, at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class platfriendinviteorrewardRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
