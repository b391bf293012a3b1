/*
 * Protobuf reply carrying only an ErrorCode named error.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemFindBackInfoRes
	{
		[ProtoMember(1)]
		public ErrorCode error { get; set; }
	}
}
