/*
 * Reply carrying one ErrorCode, named errorCode, in protobuf-net field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ReturnPsychicStoneRes
	{
		[ProtoMember(1)]
		public ErrorCode errorCode { get; set; }
	}
}
