/*
 * Protobuf reply carrying one error code under tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class applyguildarenares
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
