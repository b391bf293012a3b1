/*
 * Protobuf reply holding only an error code at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class getapplyguildlistres
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
