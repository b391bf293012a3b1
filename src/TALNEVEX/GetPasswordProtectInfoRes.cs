/*
 * A protobuf-net response with a single ErrorCode, named errorCode in camel case.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class GetPasswordProtectInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }
	}
}
