/*
 * Protobuf reply carrying only an ErrorCode at tag 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class AceptGuildInheritRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
