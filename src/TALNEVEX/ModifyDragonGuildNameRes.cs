/*
 * Protobuf reply holding only an ErrorCode result.
 */
using ProtoBuf;

namespace TALNEVEX
{
	[ProtoContract]
	public class ModifyDragonGuildNameRes
	{
		[ProtoMember(1)]
		public ErrorCode result { get; set; }
	}
}
