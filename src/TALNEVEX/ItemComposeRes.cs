/*
 * Protobuf reply holding a single ErrorCode errorcode.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ItemComposeRes
	{
		[ProtoMember(1)]
		public ErrorCode errorcode { get; set; }
	}
}
