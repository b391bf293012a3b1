/*
 * Protobuf reply carrying only an ErrorCode errorcode in field 1.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class IBQueryItemRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
