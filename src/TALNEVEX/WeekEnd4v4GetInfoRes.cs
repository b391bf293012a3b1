/*
 * Protobuf reply holding only an error code under tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class WeekEnd4v4GetInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
